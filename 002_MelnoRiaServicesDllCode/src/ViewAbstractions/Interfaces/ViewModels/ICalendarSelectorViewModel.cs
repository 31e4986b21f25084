/*
 * Handles a date picker tap, with a flag for return-date mode.
 */
using Xamarin.Forms;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ICalendarSelectorViewModel
    {
        Task DatePickerTapped(INavigation navigation, bool returnDateMode);
    }
}
