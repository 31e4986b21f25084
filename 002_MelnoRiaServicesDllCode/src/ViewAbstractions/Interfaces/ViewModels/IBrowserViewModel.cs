/*
 * Browser page state: a URL, a navigating flag, and settable commands for navigating and navigated
 * events.
 */
using System.Windows.Input;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IBrowserViewModel : IBaseViewModel
    {
        bool IsNavigating { get; set; }

        string Url { get; set; }
        ICommand NavigatedCommand { get; set; }
        ICommand NavigatingCommand { get; set; }
    }
}
