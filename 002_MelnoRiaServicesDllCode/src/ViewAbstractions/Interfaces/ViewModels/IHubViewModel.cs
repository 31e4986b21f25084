/*
 * Contract for a hub page that offers seats and bags for a journey. It holds purchase flags,
 * commands for each route and a main button whose text and action are updated together. The fetch
 * methods load options, and Appearing returns a Task.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Threading.Tasks;
    using System.Windows.Input;
    using MobileAbstractions.Utilities.Enumerations;
    using MobileServices.Models;
    using Prism.Navigation;
    using Views;
    using Xamarin.Forms;

    public interface IHubViewModel : IBaseViewModel
    {
        ICommand ButtonProceedCommand { get; set; }

        string ButtonText { get; set; }

        bool HasPurchasedBags { get; set; }

        bool HasPurchasedSeats { get; set; }

        ICommand ProceedToBags { get; set; }

        ICommand ProceedToSeats { get; set; }

        IHubPage View { get; set; }

        object Journey { get; set; }

        void FetchBagOptions();

        void FetchSeatOptions();

        void Init();

        void OnPriceSummaryChanged();

        void UpdateButtonTextAndAction();

        void RefreshView();

        /// <summary>
        /// Two overloads: one matches a journey by sell key, the other by departure and arrival
        /// stations.
        /// </summary>
        bool ShouldSkipJourney(string sellKey);

        bool ShouldSkipJourney(string departureStation, string arrivalStation);

        Task Appearing();

        void UnSubscribeFromNavigationEvents();

        /// <summary>
        /// Turns a PassengerSsrAvailability into the name shown to the user.
        /// </summary>
        string GetSsrDisplayName(PassengerSsrAvailability passengerSsr);
    }
}
