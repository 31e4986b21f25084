/*
 * The page's view model comes from DependencyService, receives this page as its View and becomes
 * the binding context; it subscribes to navigation events while the page is shown and unsubscribes
 * when the page leaves. ShowingTimer counts down in one-second steps on the minute and second
 * labels and reveals resendotp at the end, and a successful resend hides it again and starts a new
 * countdown.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Services;

namespace Quabevik.MelnoRia.Views
{
    /// <summary>
    /// Code check of the forgot-password flow; counts down OTPExpiry minutes before offering to
    /// send the code again.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyOTPPage : BaseContentPage, IVerifyOTP
    {
        IVerifyOtpViewModel _vm;

        public VerifyOTPPage() : base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<IVerifyOtpViewModel>();
            _vm.View = this;
            this.BindingContext = _vm;
            ShowingTimer();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _vm.SubscribeToNavigationEvents();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _vm.Unsubscribe();
        }

        private async void ShowingTimer()
        {
            // With OTPExpiry 2, the labels run from 01:59 down to 00:00 in 120 steps of about a
            // second; an OTPExpiry of 0 or less skips the loop and shows the resend control at
            // once.
            for (int _minute = GoResourceManager.GoInstance.OTPExpiry - 1; _minute >= 0; _minute--)
            {
                for (int _second = 59; _second >= 0; _second--)
                {
                    _minuteView.Text = _minute.ToString("00");
                    _secondView.Text = _second.ToString("00");
                    await Task.Delay(1000);
                }
            }
            resendotp.IsVisible = true;
        }

        public async void OnTapped(object sender, EventArgs e)
        {
            Result result = await _vm.ResendOTP();
            // A null result, or one whose DidSucceed is not true, leaves the resend control shown.
            if (result != null && result.DidSucceed == true)
            {
                resendotp.IsVisible = false;
                ShowingTimer();
            }
        }
    }
}
