/*
 * Runs the login screen, which switches between two entry modes: UsernameEntry with emailstack,
 * and UsernameEntry1 with mobilestack. The constructor resolves the shared view model and records
 * UsernameEntry's position as the anchor for the slide animations. It then starts in mobile mode
 * through EmailSelected and subscribes to "LoginEmail" messages that switch the mode. Member
 * change events close the modal after a successful login. The navigation handlers open the
 * forgot-password, unlock and register pages, passing the mobile number or the username according
 * to _vm.MobileLogin.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class LoginPage : BaseContentPage, ILoginPage
    {
        IGoLoginViewModel _vm;
        public LoginPage() : base(false)
        {
            InitializeComponent();

            _vm = DependencyService.Get<IGoLoginViewModel>();
            BindingContext = _vm;
            // Both username entries slide back to this point when their mode is shown.
            origXLastName = UsernameEntry.X;
            origYlastName = UsernameEntry.Y;

            emailstack.IsVisible = true;
            mobilestack.IsVisible = false;
            // These styles are overwritten by the EmailSelected call below, which selects
            // btnEmail.
            btnEmail.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            btnMobile.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            ListenToMemberChanges();
            
            _vm.MobileLogin = false;
            EmailSelected(null, null);
            // Unsubscribing first keeps the page from being registered twice. An argument of true
            // switches to the username mode through NameSelected; false switches to the mobile
            // mode through EmailSelected.
            MessagingCenter.Unsubscribe<System.String, Boolean>(this, "LoginEmail");
            MessagingCenter.Subscribe<System.String, Boolean>(this, "LoginEmail", (sender, arg) => {
                    if (arg == true) {
                        NameSelected(null, null);
                    }
                    else {
                        EmailSelected(null, null);
                    }
                });
        }
        
        /// <summary>
        /// This is static so that a new page can reach the previous listener and detach its handler
        /// before attaching its own.
        /// </summary>
        static LoginPage _memberChangedPage;

        /// <summary>
        /// The view model is shared, so only the login page shown last listens to it; a page shown
        /// again takes the handler back.
        /// </summary>
        void ListenToMemberChanges()
        {
            if (_memberChangedPage != null)
            {
                _memberChangedPage._vm.MemberChanged -= _memberChangedPage.OnMemberChanged;
            }
            _vm.MemberChanged += OnMemberChanged;
            _memberChangedPage = this;
        }

        private void OnMemberChanged(object sender, MemberChangeEventArgs e)
        {
            PopLoginModal(e.EventType);
        }

        async void PopLoginModal(String action = "Login_Successful")
        {
            // The modal is popped only when one exists and the event type is "Login_Successful";
            // any other event type leaves the page open.
            if (Navigation.ModalStack.Count > 0 && action == "Login_Successful")
            {
                await Navigation.PopModalAsync();
            }
        }
        protected override void OnAppearing()
        {
            ListenToMemberChanges();
            // The locked and unlock flags are reset each time the page appears.
            _vm.IsLocked = false;
            GoResourceManager.GoInstance.IsUserUnlock = true;
        }

        public async void OnBtnContinueAsGuest(object o, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }

        public async void OnLoginUser(object o, EventArgs e)
        {
            await _vm.LoginUser(Navigation, this);
        }

        public async void MyProfileTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MyProfilePage());
        }

        public async void OnTransitionToForgotPasswordModal(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new ForgotPasswordPage());
        }

        public async void OnTransitionToUserUnlockModal(object sender, EventArgs args)
        {
            // In mobile mode the unlock page receives the typed mobile number; otherwise it opens
            // empty.
            if (_vm.MobileLogin == true)
            {
                
                await Navigation.PushAsync(new GoUserUnlockPage(_vm.MobileNumber));
            }
            else
            {
                await Navigation.PushAsync(new GoUserUnlockPage());
            }
        }

        public async void OnTransitionToRegisterModal(object sender, EventArgs args)
        {
		    await _vm.IsValidUser();
            // The register page opens only when the check passes. In mobile mode it is prefilled
            // with the ISD code and mobile number; otherwise it gets the username.
            var isValid = await _vm.IsValidUser();
            if (isValid) {
			    if(_vm.MobileLogin)
			    {
				    await Navigation.PushAsync(new RegisterPage(_vm.ISDCode, _vm.MobileNumber));
			    }else {
				    await Navigation.PushAsync(new RegisterPage(_vm.Username));
			    }
            }
        }


        public void OnBtnShow(object o, EventArgs e)
        {
            PasswordEntry.IsPassword = !PasswordEntry.IsPassword;
            var isPasswordTextVisible = PasswordEntry.IsPassword;
        }

        public async void NameSelected(object o, EventArgs e)
        {
            // The mobile entry slides 400 units right before it is hidden; for example, an anchor
            // X of 20 moves it to 420 over 250 ms. The awaited slide finishes before the fields
            // swap.
            await UsernameEntry1.TranslateTo((origXLastName + 400), origYlastName, 250, Easing.CubicInOut);
            
            UsernameEntry1.IsVisible = false;
            mobilestack.IsVisible = false;

            UsernameEntry.IsVisible = true;
            emailstack.IsVisible = true;
            // The password entry's PreviousEntry is pointed at whichever username field is
            // visible.
            PasswordEntry.PreviousEntry = UsernameEntry;

            // The slide back to the anchor is not awaited, so the style and mode updates run while
            // it animates.
            UsernameEntry.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut).Forget();;
            btnEmail.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            btnMobile.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            _vm.MobileLogin = false;
        }

        public void EmailSelected(object o, EventArgs e)
        {
            // The slide-out starts without waiting, and the entry is hidden immediately after it
            // begins.
            UsernameEntry.TranslateTo((origXLastName - 400), origYlastName, 250, Easing.CubicInOut).Forget();;
            UsernameEntry.IsVisible = false;

            UsernameEntry1.IsVisible = true;
            mobilestack.IsVisible = true;
            emailstack.IsVisible = false;
            PasswordEntry.PreviousEntry = UsernameEntry1;

            UsernameEntry1.TranslateTo(origXLastName, origYlastName, 250, Easing.CubicInOut).Forget();;
            btnEmail.Style = (Style)Application.Current.Resources["SwitchButtonStyleSelected"];
            btnMobile.Style = (Style)Application.Current.Resources["SwitchButtonStyleUnSelected"];
            // MobileLogin is true in this mode, which selects the mobile-number branches in the
            // unlock and register handlers.
            _vm.MobileLogin = true;

        }

        private void UsernameEntry_Focused(object sender, FocusEventArgs e)
        {
            try
            {
                if (UsernameEntry1 != null)
                {
                    // MaxLength is 10 when IsdText reads "91" or "+91", and 13 otherwise; for
                    // example, "+44" gives 13. It is recomputed on every focus.
                    UsernameEntry1.MaxLength = IsdText?.Text == "91" || IsdText?.Text == "+91" ? 10 : 13;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// These fields store the anchor position recorded in the constructor.
        /// </summary>
        double origXLastName;
        double origYlastName;
    }
}
