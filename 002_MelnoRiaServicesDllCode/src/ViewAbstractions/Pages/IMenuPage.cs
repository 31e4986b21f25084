/*
 * Menu page contract with logout confirmation, a list item-selected handler, and SetSelectedItem,
 * which takes an entry's string id.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public interface IMenuPage
    {
        void ConfirmLogout(); 

         void OnItemSelected(object o,SelectedItemChangedEventArgs e);

        void SetSelectedItem(string id);
    }
}
