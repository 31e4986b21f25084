/*
 * Toolbar item contract that exposes a general ICommand alongside separate login and logout
 * Command properties, plus an icon, text and the owning page.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IMemberToolbarItem
    {
        ICommand Command { get; set; }
        Command LoginCommand { get; set; }
        Command LogoutCommand { get; set; }
        FileImageSource Icon { get; set; }
        Page ParentPage { get; set; }
        string Text { get; set; }
    }
}
