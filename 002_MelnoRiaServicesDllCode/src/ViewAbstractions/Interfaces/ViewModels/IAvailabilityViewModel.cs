/*
 * Drives the flight availability page: day pages with a current page, a direction passed to Init,
 * sorting through an action sheet and a toolbar icon, selling a flight, and enabling proceed. It
 * builds the page layout from toolbar items and receives the navigation object when the page
 * appears.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IAvailabilityViewModel
    {
        ICommand CanSortFlights { get; }
        IDayViewModel CurrentPage { get; set; }
        int Direction { get; set; }
        List<IDayViewModel> Pages { get; set; }
        bool ProceedEnabled { get; set; }
        ICommand SellFlight { get; }
        string SortIcon { get; set; }
        IAvailabilityPage View { get; set; }

        void OnSortingOptionsReady(string[] actionSheetOptions);
        void Init(int direction);
        void InitSortOptions(ContentPage page);
        void SetSortFlightsIcon();
        void ShowSortingOptions(string[] actionSheetOptions, ContentPage availabilityPage);
        void SortFlights(string sortCategory);
        string TruncateLongString(string str, int maxLength);
        RelativeLayout CreatePage(IList<ToolbarItem> toolbarItems);

        void PageAppearing(INavigation navigation);

        /// <summary>
        /// Counterpart to PageAppearing, which receives the navigation object.
        /// </summary>
        void UnSubscribeToNavigationEvents();

        void CreateSortToolbarItem(IList<ToolbarItem> ToolbarItems);
    }
}
