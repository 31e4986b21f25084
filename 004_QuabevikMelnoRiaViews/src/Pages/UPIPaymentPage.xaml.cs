/*
 * Code-behind for a compiled XAML payment page that exposes its pickers, entry and layouts as
 * settable properties and holds a payment view model assigned from outside. Init must run after
 * _vm is set: it links the view model back to this page and makes it the binding context. Each
 * time the page appears, it asks the view model to poll the payment status when the model flags a
 * result to process.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UPIPaymentPage : BaseContentPage, IUPIPaymentPage
    {
        public UPIPaymentPage() : base(false)
        {
            InitializeComponent();
        }

        public global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.ICustomPicker CountryPicker { get; set; }
        public global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.ICustomEntry EmailAddressEntry { get; set; }
        public Xamarin.Forms.StackLayout PaymentAddressDetails { get; set; }
        public Xamarin.Forms.StackLayout PaymentDetailFields { get; set; }
        public global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.ICustomPicker PaymentTypePicker { get; set; }
        public global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IPaymentViewModel _vm { get; set; }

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

        /// <summary>
        /// _vm is read directly here, so it must be assigned before the page first appears.
        /// </summary>
        protected override async void OnAppearing()
        {
            if (_vm.ShouldProcessPaymentStatusResult)
            {
                await _vm.PollPaymentStatus();
            }
        }
    }
}
