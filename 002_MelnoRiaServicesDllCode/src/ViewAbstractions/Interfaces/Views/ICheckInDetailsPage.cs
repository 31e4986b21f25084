/*
 * Declares the contract for the check-in details page: three buttons, a passenger list stack,
 * event subscription, and an Init taking a journey object.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ICheckInDetailsPage : IBaseContentPage
    {
        Button CheckInDetailsButton { get; }
        Button autocheckInButton { get; }
        Button continueButtonNew { get; }
        StackLayout PassengerList { get; }
        void SubscribeToEvents();
        void Init(object journey);
    }
}
