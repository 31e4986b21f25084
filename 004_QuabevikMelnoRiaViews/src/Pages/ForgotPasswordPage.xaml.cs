/*
 * Lets the user request a password reset by mobile number or by e-mail. Two buttons switch between
 * a mobile entry (UsernameEntry1 with mobilestack) and an e-mail entry (UsernameEntry with
 * emailstack). Each switch slides the entries sideways, swaps the button styles and prompt text,
 * and sets the view model's EmailSelected flag. The page starts in mobile mode.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ForgotPasswordPage : BaseContentPage, IGoForgotPasswordPage
    {
        private IGoForgotPasswordViewModel vm;
        /// <summary>
        /// The position of UsernameEntry is captured once at construction. An entry is animated
        /// back to this position when shown and pushed 400 units to one side when hidden.
        /// </summary>
        private double origXLastName;
        private double origYlastName;

        public ForgotPasswordPage() : base(false)
        {
            InitializeComponent();
            vm = DependencyService.Get<IGoForgotPasswordViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            BindingContext = vm;
            origXLastName = UsernameEntry.X;
            origYlastName = UsernameEntry.Y;
            emailstack.IsVisible = false;
            mobilestack.IsVisible = true;
            UsernameEntry.IsVisible = false;
            UsernameEntry.IsVisible = true;
            btnEmail.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            btnMobile.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            messageName.Text = "Please enter your registered mobile number to reset password";
            vm.EmailSelected = false;
            // Subscription comes last, after the view model's View and mode are set, and it
            // receives both the page and its Navigation.
            vm.SubscribeToEvents(this, Navigation);
        }

        public async void OnBtnContinueAsGuest(object o, EventArgs e)
        {
            // Closes the page by popping the modal stack, so the page expects to have been pushed
            // modally.
            await Navigation.PopModalAsync();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        public async void EmailSelected(object o, EventArgs e)
        {
            // This is awaited so the mobile entry finishes sliding 400 units to the right before
            // it is hidden and cleared.
            await UsernameEntry1.TranslateTo(origXLastName + 400, origYlastName, 250, Easing.CubicInOut);
            UsernameEntry1.IsVisible = false;
            mobilestack.IsVisible = false;
            UsernameEntry.IsVisible = true;
            // Clearing stops a half-typed mobile number from staying in the hidden entry.
            UsernameEntry1.Text = "";
            vm.EmailSelected = true;
            emailstack.IsVisible = true;
            messageName.Text = "Please enter your registered e-mail id to reset password";
            UsernameEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut);
            btnEmail.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            btnMobile.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleSelected"];
        }

        public void MobileSelected(object o, EventArgs e)
        {
            UsernameEntry.TranslateTo(origXLastName - 400, origYlastName, 250, Easing.CubicInOut);
            UsernameEntry.IsVisible = false;
            UsernameEntry.Text = "";
            UsernameEntry1.IsVisible = true;
            mobilestack.IsVisible = true;
            emailstack.IsVisible = false;
            messageName.Text = "Please enter your registered mobile number to reset password";
            vm.EmailSelected = false;
            UsernameEntry1.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut);
            btnEmail.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            btnMobile.Style = (Xamarin.Forms.Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
        }

        private void UsernameEntry_Focused(object sender, FocusEventArgs e)
        {
            try
            {
                // The mobile length limit follows the ISD code. For example, "91" or "+91" gives
                // 10, while anything else gives 13, including an empty or null IsdText.
                if (UsernameEntry1 != null)
                    UsernameEntry1.MaxLength = IsdText?.Text == "91" || IsdText?.Text == "+91" ? 10 : 13;
            }
            catch (Exception ex)
            {
                // Any failure is passed to GoAppCenter.Instance.SendException instead of escaping
                // the focus handler.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
