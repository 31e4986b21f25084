/*
 * Opens a new date picker page modally, wrapped in a BaseNavigationPage, on the navigation stack
 * the caller passes in, after setting whether it picks a return date.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class CalendarSelectorViewModel : ICalendarSelectorViewModel
    {
        public virtual async Task DatePickerTapped(INavigation navigation, bool returnDateMode)
        {
            var datePickerPage = DependencyService.Get<IDatePickerPage>(DependencyFetchTarget.NewInstance);
            datePickerPage.IsReturnDateMode = returnDateMode;
            datePickerPage.BuildIt();
            // The await completes once the modal page is pushed, not when a date is chosen.
            await navigation.PushModalAsync(new BaseNavigationPage((Page)datePickerPage, true, true));
        }
    }
}
