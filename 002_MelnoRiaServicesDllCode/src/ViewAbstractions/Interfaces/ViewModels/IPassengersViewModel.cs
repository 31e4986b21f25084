/*
 * Declares the contract for the passenger list page. It holds an IPassengerPage view and a submit
 * command, pairs navigation subscription with unsubscription, and lets Appearing receive both the
 * navigation and the stack that hosts stored-details controls.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPassengersViewModel
    {
        bool DisplayStoredDetailsFeature { get; set; }
        ICommand PassengerSubmitCommand { get; }
        MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IPassengerPage View { get; set; }

        void Init();
        void OnMemberChanged(string eventType);
        void SubscribeToNavigationEvents(INavigation navigation);
        void Appearing(INavigation navigation, StackLayout storedDetailsStack);
        void UnSubscribeToNavigationEvents();
        void StoredDetailsToggled(ToggledEventArgs e);
        void BuildPassengerList();
    }
}
