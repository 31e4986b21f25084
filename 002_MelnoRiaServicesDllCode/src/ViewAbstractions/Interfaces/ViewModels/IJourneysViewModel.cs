/*
 * Contract for the journey list page: texts and a flag for empty or selectable lists, member
 * change handling, and navigation home or into check-in. Member navigation subscriptions come as a
 * subscribe and unsubscribe pair, and item taps are handled through an async method.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Threading.Tasks;
    using MobileAbstractions.Utilities.Enumerations;
    using Views;
    using Xamarin.Forms;

    public interface IJourneysViewModel
    {
        bool HasJourneys { get; set; }

        string NoBookingsText { get; set; }

        string SelectJourneyText { get; set; }

        IJourneysPage View { get; set; }

        void OnCleanUp();

        void OnMemberChanged(string action);

        void PopulateBoardingPassManagerFromDb(string recordLocatorSellKey);

        void RetrieveAndCheckIn(string reservationNumber, string sellKey);

        void UpdateView(string journeyListFlag);

        void SubscribeToMemberNavigationEvents();

        void NavigateToHomePage();

        void UnSubscribeToMemberNavigationEvents();

        /// <summary>
        /// Returns a Task, so the tap handler should await it.
        /// </summary>
        Task ItemTapped(ItemTappedEventArgs e);
    }
}
