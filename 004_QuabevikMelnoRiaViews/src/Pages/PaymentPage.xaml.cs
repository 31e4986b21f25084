/*
 * Runs a payment screen whose view model comes from a factory resolved through the dependency
 * service, and switches which groups of controls are visible as the payment moves on. The
 * constructor links page and view model both ways: the model gets the page as its View and becomes
 * the binding context. The page's named controls are handed out through the IGoPaymentPage
 * interface. PollingTimeout swaps the payment options for the retry and booking actions, and
 * OnRetryPaymentClicked brings the options back.
 */
using System;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class PaymentPage : BaseContentPage, IGoPaymentPage
    {
        IPaymentViewModel _vm;
        
        public ICustomPicker PaymentTypePicker => null;
        
        public StackLayout PaymentAddressDetails => null;
        
        public StackLayout PaymentDetailFields => null;
        
        public ICustomPicker CountryPicker => null;
        public ICustomEntry EmailAddressEntry => null;

        public PaymentPage() : base(true) {
            try {
                InitializeComponent();
                // The view model gets its View and becomes the binding context before
                // SubscribeToNavigationEvents is called, so it is already tied to this page when
                // it starts listening.
                _vm = DependencyService.Get<IViewModelFactory>().CreatePaymentPageViewModel();
                _vm.View = this;
                BindingContext = _vm;
                _vm.SubscribeToNavigationEvents();
            } catch (Exception ex) {
                // Any exception from these steps is reported and not rethrown, so construction
                // still finishes and _vm may be left null or only partly set up.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public override void OnCleanUp()
        {
            base.OnCleanUp();
        }

        protected override void OnAppearing()
        {
        base.OnAppearing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        public void SubscribeToNavigationEvents() {

        }

        public void UnsubscribeToNavigationEvents() {
            
        }
        
        public void OnPaymentTapped(object sender, EventArgs e) {

        }

        /// <summary>
        /// These explicit members return the page's own named elements, which are reachable only
        /// through an IGoPaymentPage reference.
        /// </summary>
        StackLayout IGoPaymentPage.SubContainer => SubContainer;
        Label IGoPaymentPage.PaymentText => PaymentText;
        StackLayout IGoPaymentPage.PaymentOptions => PaymentOptions;
        StackLayout IGoPaymentPage.PaymentButtons => PaymentButtons;
        Button IGoPaymentPage.MakePayment => MakePayment;
        StackLayout IGoPaymentPage.PaymentActions => PaymentActions;
        Button IGoPaymentPage.RetryPayment => RetryPayment;
        Button IGoPaymentPage.BookingPayment => BookingPayment;
        Button IGoPaymentPage.ContinueBtn => ContinueBtn;

        /// <summary>
        /// Hides the payment options and buttons and shows the retry and booking payment actions.
        /// </summary>
        public void PaymentActionButtons() {
            // The chained assignment sets all five elements to false in one statement.
            SubContainer.IsVisible = PaymentText.IsVisible = PaymentOptions.IsVisible = PaymentButtons.IsVisible = MakePayment.IsVisible = false;
            PaymentActions.IsVisible = RetryPayment.IsVisible = BookingPayment.IsVisible = true;
            ContinueBtn.IsVisible = false;
        }

        /// <summary>
        /// The payment status polling ended without a payment: the loader goes and the payment
        /// actions are shown.
        /// </summary>
        public void PollingTimeout() {
            // The loading dialog is hidden first, and only then are the payment actions switched
            // in.
            RemoveFullScreenLoader();
            PaymentActionButtons();
        }

        public void RemoveFullScreenLoader() {
            UserDialogsManager.Instance.HideLoadingDialog();
        }

        /// <summary>
        /// Shows the payment options again in place of the payment actions.
        /// </summary>
        public void OnRetryPaymentClicked(object sender, EventArgs e) {
            // PaymentButtons and MakePayment are not changed here, so after PaymentActionButtons
            // has run they stay hidden.
            PaymentActions.IsVisible = false;
            SubContainer.IsVisible = PaymentText.IsVisible = PaymentOptions.IsVisible = true;
        }
    }
}
