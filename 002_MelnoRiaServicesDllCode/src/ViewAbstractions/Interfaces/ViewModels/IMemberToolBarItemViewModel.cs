/*
 * Contract for a member toolbar item: its attached view, logout, a refresh of the item and
 * subscription to member change events.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IMemberToolBarItemViewModel
    {
        IMemberToolbarItem View { get; set; }

        void LogoutUser();

        void UpdateMemberToolBarItem();

        void SubscribeToMemberChangeEvents();
    }
}
