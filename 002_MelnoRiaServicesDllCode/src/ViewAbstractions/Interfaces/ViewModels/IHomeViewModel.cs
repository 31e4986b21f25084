/*
 * Contract for the home screen: login state and icon, booking-fetch and journey flags, banner and
 * toolbar text, page colour, and commands to check-in, flight status, bookings, manage booking and
 * next or previous flight. Init, Appearing and OnCleanUp frame the page's lifecycle, and member
 * navigation subscriptions are set up and torn down as a pair.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    using Prism.Navigation;
    using Views;
    using Xamarin.Forms;

    public interface IHomeViewModel : IBaseViewModel
    {
        bool FetchingBookings { get; set; }

        bool HasJourneys { get; set; }
        
        /// <summary>
        /// Read-only; derived by implementations rather than set by callers.
        /// </summary>
        bool LoggedIn { get; }

        string LoginIcon { get; set; }

        ICommand ProceedToCheckInCommand { get; }

        ICommand ProceedToFlightStatusCommand { get; }

        ICommand ProceedToManageBookingCommand { get; }

        ICommand ProceedToMyBookingsCommand { get; }

        ICommand ProceedToNextFlightCommand { get; }

        ICommand ProceedToPreviousFlightCommand { get; }

        string SubBannerMessage { get; set; }

        string ToolbarText { get; set; }

        IHomePage View { get; set; }

        Color PageColor { get; set; }

        void Init();

        void NextFlight();

        void OnCleanUp();

        void OnMemberChanged(string action);
        
        void PreviousFlight();

        void Appearing();

        void SubscribeToMemberNavigationEvents();

        /// <summary>
        /// Counterpart to SubscribeToMemberNavigationEvents; call it once for each subscribe.
        /// </summary>
        void UnSubscribeToMemberNavigationEvents();

        void AddMetric();
    }
}
