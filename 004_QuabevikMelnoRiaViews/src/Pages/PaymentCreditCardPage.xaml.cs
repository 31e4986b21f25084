/*
 * Hosts the credit card payment screen and lets the user choose between paying the plain total or
 * a dynamic currency conversion (DCC) amount. The constructor loads the XAML and resolves the
 * string resources. A caller must set _vm and then call Init before the page appears, because Init
 * and OnAppearing both use the view model. Init binds the page to the view model and fills the
 * radio group with two options whose checked state is tied to the view model's IsDccSelected.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Converters;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentCreditCardPage : BaseContentPage, IPaymentCreditCardPage, IBaseContentPage, IVisualElement, IPaymentPages, IPaymentPage
    {
        private IResources _goResources;

        public IPaymentViewModel _vm { get; set; }

        public ICustomPicker CountryPicker { get; set; }

        public ICustomEntry EmailAddressEntry { get; set; }

        public StackLayout PaymentAddressDetails { get; set; }

        public StackLayout PaymentDetailFields { get; set; }

        public ICustomPicker PaymentTypePicker { get; set; }

        public IRadioGroupComponent RadioGroup => RadioBtnGroup;

        public PaymentCreditCardPage() : base(false)
        {
            try
            {
                // Any exception during XAML loading or resource lookup is reported to GoAppCenter
                // and not rethrown, so the page can still be constructed.
                InitializeComponent();

                _goResources = DependencyService.Get<IResources>();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public void Init()
        {
            // Giving the view model a reference back to this page lets it reach the page's pickers
            // and fields.
            _vm.View = this;

            BindingContext = _vm;

            // The options are built here, not in the constructor, because their bindings need _vm
            // to be set already.
            RadioGroup.ItemSource = createRadioButtonList();
            RadioGroup.OptionsContainer.Orientation = StackOrientation.Horizontal;
            RadioGroup.OptionsContainer.Padding = new Thickness(0);
        }

        public void SubscribeToNavigationEvents()
        {
        }

        public void UnsubscribeToNavigationEvents()
        {
        }

        protected override async void OnAppearing()
        {
            // Status polling runs each time the page appears, but only while the view model flags
            // a payment result to process.
            if (_vm.ShouldProcessPaymentStatusResult)
                await _vm.PollPaymentStatus();
        }

        private List<IRadioComponent> createRadioButtonList()
        {
            var radioButtons = new List<IRadioComponent>();

            var totalAmountOption = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance) as RadioComponent;

            totalAmountOption.BindingContext = _vm;
            totalAmountOption.SelectedOptionBackgroundColor   = (Color)Application.Current.Resources["BrandPrimary"];
            totalAmountOption.UnselectedOptionBackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
            totalAmountOption.SetBinding(RadioComponent.TitleProperty, "TotalAmountWithCurrency");
            totalAmountOption.IsChecked = false;
            totalAmountOption.Value     = false;
            // The inverse converter makes this option checked exactly when IsDccSelected is false,
            // so the two options never show as checked together.
            totalAmountOption.SetBinding(RadioComponent.IsCheckedProperty, "IsDccSelected", BindingMode.TwoWay, new InverseBooleanConverter());

            var dccOption = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance) as RadioComponent;

            dccOption.BindingContext = _vm;
            dccOption.SelectedOptionBackgroundColor   = (Color)Application.Current.Resources["BrandPrimary"];
            dccOption.UnselectedOptionBackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
            dccOption.Title = _goResources.GetString("NoTextBig");
            // Once the binding resolves, DCCAmountWithCurrency replaces the resource title set on
            // the line above.
            dccOption.SetBinding(RadioComponent.TitleProperty, "DCCAmountWithCurrency");
            dccOption.IsChecked = true;
            dccOption.Value     = true;
            dccOption.IsVisible = false;
            // The DCC option stays hidden until the view model reports IsDccAvailable as true.
            dccOption.SetBinding(VisualElement.IsVisibleProperty, "IsDccAvailable");
            dccOption.SetBinding(RadioComponent.IsCheckedProperty, "IsDccSelected", BindingMode.TwoWay);

            // The DCC option is added first, so it appears to the left of the total in the
            // horizontal row.
            radioButtons.Add(dccOption);
            radioButtons.Add(totalAmountOption);

            return radioButtons;
        }
    }
}
