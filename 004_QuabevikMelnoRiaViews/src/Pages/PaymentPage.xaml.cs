using System;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class PaymentPage : BaseContentPage, IPaymentPage
    {
        IPaymentViewModel _vm;
        
        public ICustomPicker PaymentTypePicker => null;
        
        public StackLayout PaymentAddressDetails => null;
        
        public StackLayout PaymentDetailFields => null;
        
        public ICustomPicker CountryPicker => null;
        public ICustomEntry EmailAddressEntry => null;

        public PaymentPage() : base(true) {
            // Any failure below is reported rather than rethrown, so the page is still
            // constructed; in that case _vm may be null or its BindingContext unset.
            try {
                // The XAML elements are created first, so they exist before the view model is
                // bound to them.
                InitializeComponent();
                _vm = DependencyService.Get<IViewModelFactory>().CreatePaymentPageViewModel();
                // The view model is given this page before it becomes the BindingContext, so the
                // page is already attached when the bindings first read from it.
                _vm.View = this;
                BindingContext = _vm;
            } catch (Exception ex) {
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
    }
}
