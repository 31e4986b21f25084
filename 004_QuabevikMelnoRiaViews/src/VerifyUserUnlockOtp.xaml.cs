/*
 * Code-behind for an OTP screen used to unlock a user. It runs a minutes-and-seconds countdown of
 * OTPExpiry minutes and then shows a resend link. Tapping the link asks the view model to resend
 * the code, and a successful result hides the link and starts the countdown again.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Behaviours;

namespace Quabevik.MelnoRia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyOTPUserUnlock : BaseContentPage, IVerifyOTPUserUnlock
    {
        IVerifyOTPUserUnlockViewModel _vm;

        public VerifyOTPUserUnlock() : base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<IVerifyOTPUserUnlockViewModel>();
            _vm.View = this;
            this.BindingContext = _vm;
            // The countdown starts when the page is built, not when it appears.
            ShowingTimer();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model subscribes to navigation events again each time the page appears.
            _vm.SubscribeToNavigationEvents();
        }

        private async void ShowingTimer()
        {
            int _end = 0;
            int STANDARD_INTERVAL = 1000;
            // For OTPExpiry = 2, the minutes run 1 then 0, and each minute shows 59 down to 00,
            // one second apart, for 120 s in all. A value of 0 or less skips the loop and shows
            // the link at once.
            for (int _minute = GoResourceManager.GoInstance.OTPExpiry - 1; _minute >= 0; _minute--)
            {
                for (int _second = 59; _second >= 0; _second--)
                {
                    if (_second < 10)
                        _secondView.Text = Convert.ToString("0" + _second.ToString());
                    else
                        _secondView.Text = Convert.ToString(_second);

                    // The minute text is always prefixed with "0".
                    _minuteView.Text = Convert.ToString("0" + _minute.ToString());
                    await Task.Delay(STANDARD_INTERVAL);

                }
                // _end reaches OTPExpiry on the last minute, so this break fires just as the outer
                // loop would end anyway.
                if (++_end == GoResourceManager.GoInstance.OTPExpiry)
                {
                    break;
                }
            }
            resendotp.IsVisible = true;
        }
        public async void OnTapped(object sender, EventArgs e)
        {
            // On a null or failed result the link stays visible, so the user can tap it again.
            Result result = await _vm.ResendOTP();
            if (result != null && result.DidSucceed == true)
            {
                resendotp.IsVisible = false;
                // The link is only visible once the previous countdown has finished, so the new
                // countdown does not run alongside an old one.
                ShowingTimer();
            }
        }
    }
}
