/*
 * Xamarin.Forms page for net-banking payment that relies on a payment view model assigned to _vm
 * from outside. Init ties the view model and page together and makes it the binding context, and
 * each time the page appears it may poll payment status through that view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentNetBankingPage : BaseContentPage, IPaymentNetBankingPage
    {
        /// <summary>
        /// Must be set before Init or OnAppearing runs, since both dereference it without a null
        /// check.
        /// </summary>
        public IPaymentViewModel _vm { get; set; }
        /// <summary>
        /// This page returns null for each of these interface members.
        /// </summary>
        public ICustomPicker CountryPicker => null;
        public ICustomEntry EmailAddressEntry => null;
        public StackLayout PaymentAddressDetails => null;
        public StackLayout PaymentDetailFields => null;
        public ICustomPicker PaymentTypePicker => null;
        public PaymentNetBankingPage() : base(false)
        {
            InitializeComponent();
        }

        public void Init()
        {
            // The view model gets its reference back to this page before the page binds to it.
            _vm.View = this;
            BindingContext = _vm;

            if (Device.RuntimePlatform == Device.iOS)
            {
                // The fixed picker height applies on iOS only; other platforms keep their default
                // sizing.
                BankPicker.HeightRequest = 35;
            }
        }

        public void SubscribeToNavigationEvents()
        {
        }

        public void UnsubscribeToNavigationEvents()
        {
        }

        protected override async void OnAppearing()
        {
            // Polling happens on every appearance while the view model reports this flag as true.
            if (_vm.ShouldProcessPaymentStatusResult)
            {
                await _vm.PollPaymentStatus();
            }
        }
    }
}
