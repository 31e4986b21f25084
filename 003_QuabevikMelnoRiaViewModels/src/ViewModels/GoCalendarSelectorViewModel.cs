/*
 * Opens a date picker as a modal page. Both overloads get a fresh IDatePickerPage, set its
 * return-date mode, call BuildIt, and push it inside a BaseNavigationPage. The second overload
 * first updates the shared static minimum date on GoDatePickerViewModel for multi-city trips.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoCalendarSelectorViewModel : IGoCalendarSelectorViewModel, ICalendarSelectorViewModel
    {

        public async Task DatePickerTapped(INavigation navigation, bool returnDateMode)
        {
            // NewInstance gives each tap its own page rather than a shared one.
            var viewCal = DependencyService.Get<IDatePickerPage>(DependencyFetchTarget.NewInstance);

            viewCal.IsReturnDateMode = returnDateMode;
            viewCal.BuildIt();
            await navigation.PushModalAsync(new BaseNavigationPage(viewCal as Page, true, true));
        }

        public async Task DatePickerTapped(INavigation navigation, bool returnDateMode, DateTime AllowedMinimumDate)
        {
            // The "SelectedTrip" key must already be stored, or the dictionary indexer throws.
            var TripMode = Application.Current.Properties["SelectedTrip"] as string;

            // For other trip types, MinDateToSelect keeps whatever value it last held.
            if (TripMode == "MultiCity")
            {
                GoDatePickerViewModel.MinDateToSelect = AllowedMinimumDate;
            }
            var viewCal = DependencyService.Get<IDatePickerPage>(DependencyFetchTarget.NewInstance);

            viewCal.IsReturnDateMode = returnDateMode;
            viewCal.BuildIt();
            await navigation.PushModalAsync(new BaseNavigationPage(viewCal as Page, true, true));
        }

    }
}
