/*
 * Runs a page where the user sets a new password and then has the account unlocked, for the email
 * address held on the shared GoResourceManager instance. Typed text passes through the overridden
 * Password and ConfirmPassword setters, which recompute the two focus flags from the validator on
 * every change. The submit command runs resetpassword: it validates locally, calls ResetPassword
 * and, only when the server reports IsSuccess, calls UserUnlock before popping to the root page.
 * Two toggle commands flip each field's eye image together with a boolean flag. Password,
 * ConfirmPassword, IsBusy and property-change notification come from the ChangePasswordViewModel
 * base.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Interfaces;
using static Quabevik.MelnoRia.Services.Services.GoResourceService;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Plugin.Toasts;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Services;

namespace Quabevik.MelnoRia.ViewModels
{
    public class ResetPasswordUserUnlockViewModel : ChangePasswordViewModel, IResetPasswordUserUnlockViewModel
    {
        /// <summary>
        /// Assigned from outside; after a successful reset and unlock, resetpassword uses its
        /// Navigation to pop to the root page, so it must be set before that path runs.
        /// </summary>
        public IResetPasswordUserUnlockPage View { get; set; }

        public ICommand GoResetPasswordUserUnlockCommand { get; set; }

        #region Properties
        string _imgconfirmPasswordIcon;
        string _imgnewPasswordIcon;
        /// <summary>
        /// Both flags start true to match the eye_close.png images set in the constructor; the
        /// toggle methods always change a flag and its image together.
        /// </summary>
        bool _confirmconfirmPasswordIcon = true;
        bool _newPasswordIcon = true;
        /// <summary>
        /// Fetched again from DependencyService on every submit that passes local validation, not
        /// in the constructor.
        /// </summary>
        IGoResourceService _goResourceService;

        public virtual ICommand OnConfirmPasswordCommand { get; private set; }
        public virtual ICommand OnNewPasswordCommand { get; private set; }

        public string imgConfirmPasswordIcon
        {
            get { return _imgconfirmPasswordIcon; }
            set
            {
                _imgconfirmPasswordIcon = value;
                OnPropertyChanged("imgConfirmPasswordIcon");
            }
        }

        public string imgNewPasswordIcon
        {
            get { return _imgnewPasswordIcon; }
            set
            {
                _imgnewPasswordIcon = value;
                OnPropertyChanged("imgNewPasswordIcon");
            }
        }
        public bool ConfirmPasswordIcon
        {
            get { return _confirmconfirmPasswordIcon; }
            set
            {
                _confirmconfirmPasswordIcon = value;
                OnPropertyChanged("ConfirmPasswordIcon");
            }
        }

        public bool NewPasswordIcon
        {
            get { return _newPasswordIcon; }
            set
            {
                _newPasswordIcon = value;
                OnPropertyChanged("NewPasswordIcon");
            }
        }

        /// <summary>
        /// Always reads the address from the shared GoResourceManager instance and discards
        /// assignments, so the reset and unlock calls use whatever address was stored there before
        /// this page opened.
        /// </summary>
        public override string EmailAddress
        {
            get
            {
                return GoResourceManager.GoInstance.ResetPasswordEmail;
            }
            set { }

        }



        private bool _passwordFocused;
        /// <summary>
        /// The setter only honours the assigned value while Password is empty; otherwise it stores
        /// whether Password fails the validator. For example, an empty Password with true assigned
        /// stores true, while a Password that passes stores false whatever is assigned.
        /// </summary>
        public bool PasswordFocused
        {
            get
            {
                return _passwordFocused;
            }
            set
            {
                SetObservableProperty(ref _passwordFocused, !string.IsNullOrEmpty(Password) ? !PasswordValidatorBehavior.IsThisValid(Password) : value);
            }
        }

        /// <summary>
        /// Each assignment re-runs the PasswordFocused setter, so that flag is recomputed from the
        /// new text on every change.
        /// </summary>
        public override string Password
        {
            get
            {
                return base.Password;
            }
            set
            {
                base.Password = value;
                PasswordFocused = true;
            }
        }
        /// <summary>
        /// Same pattern as Password: every change re-runs the ConfirmPasswordFocused setter.
        /// </summary>
        public override string ConfirmPassword
        {
            get
            {
                return base.ConfirmPassword;
            }
            set
            {
                base.ConfirmPassword = value;
                ConfirmPasswordFocused = true;
            }
        }
        private bool _ConfirmPasswordFocused;
        /// <summary>
        /// Mirrors PasswordFocused but tests ConfirmPassword, holding true while non-empty text
        /// fails the validator.
        /// </summary>
        public bool ConfirmPasswordFocused
        {
            get
            {
                return _ConfirmPasswordFocused;
            }
            set
            {
                SetObservableProperty(ref _ConfirmPasswordFocused, !string.IsNullOrEmpty(ConfirmPassword) ? !PasswordValidatorBehavior.IsThisValid(ConfirmPassword) : value);
            }
        }

        #endregion
        /// <summary>
        /// Commands and starting images are set here; the closed images match the flags' initial
        /// true values.
        /// </summary>
        public ResetPasswordUserUnlockViewModel()
        {
            OnConfirmPasswordCommand = new Command(() =>
            {
                OnConfirmPasswordICon();
            });

            OnNewPasswordCommand = new Command(() =>
            {
                OnNewPasswordICon();
            });

            imgConfirmPasswordIcon = "eye_close.png";
            imgNewPasswordIcon = "eye_close.png";
            GoResetPasswordUserUnlockCommand = new Command(resetpassword);
        }



        /// <summary>
        /// Checks run in a fixed order, and each failure shows one toast and returns before IsBusy
        /// is set: empty fields (Password is reported first when both are empty), the validator on
        /// Password, the validator on ConfirmPassword, then equality. As async void it is not
        /// awaited by the command.
        /// </summary>
        public async void resetpassword()
        {
            if (string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(ConfirmPassword))
            {
                if (string.IsNullOrEmpty(Password))
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Password cannot be empty." });
                }
                else if (string.IsNullOrEmpty(ConfirmPassword))
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Confirm Password cannot be empty." });
                }
                return;
            }
            if (!PasswordValidatorBehavior.IsThisValid(Password))
            {
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Warning, Title = "Invalid Password", Description = "Please enter a valid New Password to proceed" });
                return;
            }
            if (!PasswordValidatorBehavior.IsThisValid(ConfirmPassword))
            {
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Warning, Title = "Invalid Password", Description = "Please enter a valid Confirm Password to proceed" });
                return;
            }
            // Only an exact, case-sensitive match passes; the service then receives
            // ConfirmPassword, which equals Password here.
            if (Password == ConfirmPassword)
            {
                IsBusy = true;
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var res = await _goResourceService.ResetPassword(EmailAddress, ConfirmPassword);
                // DidSucceed covers the call itself; the response object carries the server's own
                // IsSuccess flag and message, and both must hold before the unlock is attempted.
                if (res.DidSucceed)
                {
                    if (res.ResponseObject != null)
                    {
                        MelnoRiaResponseObject responseObj = (MelnoRiaResponseObject)res.ResponseObject;
                        if (responseObj.IsSuccess)
                        {
                            // The unlock result replaces res; success needs both the call to succeed
                            // and IsUserUnlock on the shared manager.
                            res = await _goResourceService.UserUnlock(EmailAddress);
                            // If the unlock did not succeed, an error toast is shown and the page
                            // stays open, even though the password has already changed.
                            if (res.DidSucceed && GoResourceManager.GoInstance.IsUserUnlock)
                            {
                                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.ChangePasswordRegisterHeader, Description = "Your account is unlocked successfully. Please login by using new password" });
                                await View.Navigation.PopToRootAsync();
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Your password was changed but the account could not be unlocked. Please try again after sometime." });
                            }
                        }
                        else
                        {
                            // Shows the server's message unchanged; IsBusy is cleared here because
                            // the return skips the reset at the end of the method.
                            ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = responseObj.Message });
                            IsBusy = false;
                            return;
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Unable to reset password please try again after sometime." });
                    }
                }
                else
                {
                    // A failed call that carries an error message shows a fixed text about reusing
                    // the old password rather than the message itself; a failure without a message
                    // shows the generic request error.
                    if (!string.IsNullOrEmpty(res.ErrorMessage))
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Password was not changed. Please ensure that the new password is different from the old password" });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = AppResources.GenericRequestError });
                    }
                }
                // Reached on every path past the equality check except the server-rejected one,
                // including after navigating to the root page.
                IsBusy = false;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Password and Confirm Password should be same" });
                return;
            }
        }

        /// <summary>
        /// Flips ConfirmPasswordIcon and swaps the image so true pairs with eye_close.png and false
        /// with eye_open.png; from the initial true state, one call gives false with the open image
        /// and a second call restores true with the closed image.
        /// </summary>
        public void OnConfirmPasswordICon()
        {
            if (ConfirmPasswordIcon == true)
            {
                imgConfirmPasswordIcon = "eye_open.png";
                ConfirmPasswordIcon = false;
            }
            else
            {
                imgConfirmPasswordIcon = "eye_close.png";
                ConfirmPasswordIcon = true;
            }
        }

        /// <summary>
        /// Same toggle as OnConfirmPasswordICon, applied to NewPasswordIcon and imgNewPasswordIcon.
        /// </summary>
        public void OnNewPasswordICon()
        {
            if (NewPasswordIcon == true)
            {
                imgNewPasswordIcon = "eye_open.png";
                NewPasswordIcon = false;
            }
            else
            {
                imgNewPasswordIcon = "eye_close.png";
                NewPasswordIcon = true;
            }
        }
    }
}
