using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    /// <summary>
    /// The payment hub: its payment options and buttons, and the retry and booking payment actions
    /// shown in their place when a payment can't go on.
    /// </summary>
    public interface IGoPaymentPage : IPaymentPage
    {
        StackLayout SubContainer { get; }
        Label PaymentText { get; }
        StackLayout PaymentOptions { get; }
        StackLayout PaymentButtons { get; }
        Button MakePayment { get; }
        StackLayout PaymentActions { get; }
        Button RetryPayment { get; }
        Button BookingPayment { get; }
        Button ContinueBtn { get; }

        void PaymentActionButtons();

        void PollingTimeout();

        void RemoveFullScreenLoader();
    }
}
