/*
 * Contract for the side menu: header, version and mode strings, the item list, login state,
 * navigation and a callback for global menu selection. Init, Appearing, OnCleanUp and
 * SubscribeToEvents make up its lifecycle, and it also handles logout and member changes.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using Pages;
    using Prism.Navigation;
    using Xamarin.Forms;

    public interface IMenuViewModel
    {
        string HeaderText { get; set; }

        bool IsLoggedIn { get; }
        
        string MajorVersion { get; set; }

        ObservableCollection<IMenuItemViewModel> MenuListItems { get; set; }

        string MinorVersion { get; set; }

        string Mode { get; set; }

        INavigation Navigation { get; set; }

        /// <summary>
        /// A settable Action, so assigning with = replaces any handler already set.
        /// </summary>
        Action<object> OnGlobalMenuSelect { get; set; }

        void Appearing();

        void Init();

        void LogoutUser();

        void OnCleanUp();

        void OnMemberChanged(string action);

        void SubscribeToEvents(IMenuPage menuPage);
    }
}
