/*
 * Declares two payment page contracts. IPaymentPage exposes read-only pickers, entries and layouts
 * for payment details, plus a cleanup call and calls to subscribe to and unsubscribe from
 * navigation events. IPaymentPages holds a payment view model and an Init call.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IPaymentPage : IBaseContentPage
    {
        ICustomPicker PaymentTypePicker { get; }

        ICustomPicker CountryPicker { get; }

        StackLayout PaymentDetailFields { get; }

        ICustomEntry EmailAddressEntry { get; }

        StackLayout PaymentAddressDetails { get; }
        void OnCleanUp();

        void SubscribeToNavigationEvents();

        void UnsubscribeToNavigationEvents();
    }

    public interface IPaymentPages
    {
        IPaymentViewModel _vm { get; set; }
        void Init();
    }
}
