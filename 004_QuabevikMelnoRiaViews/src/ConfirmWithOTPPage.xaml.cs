/*
 * Presents the OTP confirmation step as a payment page whose view model is supplied from outside
 * through _vm instead of being resolved here. Init must run after _vm is assigned, because it sets
 * the view model's View and the binding context and would throw a NullReferenceException on a null
 * _vm.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class ConfirmWithOTPPage : BaseContentPage, IConfirmWithOTPPage, IPaymentPages, IPaymentPage
    {
        /// <summary>
        /// Public and settable so the caller can inject the view model before calling Init.
        /// </summary>
        public IPaymentViewModel _vm { get; set; }

        public ICustomPicker CountryPicker
        {
            get { return null; }
        }

        public ICustomEntry EmailAddressEntry
        {
            get { return null; }
        }

        public StackLayout PaymentAddressDetails
        {
            get { return null; }
        }

        public StackLayout PaymentDetailFields
        {
            get { return null; }
        }

        public ICustomPicker PaymentTypePicker
        {
            get { return null; }
        }

        public ConfirmWithOTPPage() : base(false)
        {
            InitializeComponent();
        }

        public void Init()
        {
            _vm.View = this;
            BindingContext = _vm;
        }

        public void SubscribeToNavigationEvents()
        {
        }

        public void UnsubscribeToNavigationEvents()
        {
        }
    }
}
