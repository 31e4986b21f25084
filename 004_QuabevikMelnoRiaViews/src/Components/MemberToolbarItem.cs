using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The member toolbar button; its owner sets Command to LoginCommand or LogoutCommand.
    /// </summary>
    public class MemberToolbarItem : ToolbarItem, IMemberToolbarItem
    {
        public Command LoginCommand { get; set; }

        public Command LogoutCommand { get; set; }

        public Page ParentPage { get; set; }
    }
}
