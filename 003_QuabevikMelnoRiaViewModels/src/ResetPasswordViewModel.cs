/*
 * Runs a page where the user sets a new password for the email address stored on the shared
 * GoResourceManager instance. The overridden Password and ConfirmPassword setters recompute the
 * two focus flags from the validator whenever text changes. The submit command runs resetpassword,
 * which validates the two fields locally, calls ResetPassword, shows the server's message and pops
 * to the root page when the server reports IsSuccess. Two toggle commands keep each field's eye
 * image and boolean flag in step. Password, ConfirmPassword, IsBusy and change notification are
 * inherited from ChangePasswordViewModel.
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
    public class ResetPasswordViewModel : ChangePasswordViewModel, IResetPassswordViewModel
    {
        /// <summary>
        /// Must be assigned before a successful submit, because resetpassword navigates through its
        /// Navigation property on that path.
        /// </summary>
        public IResetPasswordPage View { get; set; }

        public ICommand GoResetPasswordCommand { get; set; }

        #region Properties
        string _imgconfirmPasswordIcon;
        string _imgnewPasswordIcon;
        /// <summary>
        /// Both flags start true, paired with the eye_close.png images the constructor assigns.
        /// </summary>
        bool _confirmconfirmPasswordIcon = true;
        bool _newPasswordIcon = true;
        /// <summary>
        /// Resolved from DependencyService each time resetpassword reaches the service call.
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
        /// The getter always returns the shared manager's ResetPasswordEmail and the setter does
        /// nothing, so the address cannot be changed through this view model.
        /// </summary>
        public override string EmailAddress
        {
            get
            {
                return GoResourceManager.GoInstance.ResetPasswordEmail;
            }
            set { }

        }

        /// <summary>
        /// Setting Password also sets PasswordFocused, which re-evaluates the new text against the
        /// validator.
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
        /// Setting ConfirmPassword also sets ConfirmPasswordFocused, re-evaluating it the same way.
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

        private bool _passwordFocused;
        /// <summary>
        /// While Password is empty the assigned value is stored; once it has text, the stored value
        /// is true only if the validator rejects it. So typing a valid password leaves this false
        /// even though its setter is called with true.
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
        private bool _ConfirmPasswordFocused;
        /// <summary>
        /// Same rule as PasswordFocused, driven by ConfirmPassword.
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
        /// Wires the two icon toggles and the submit command, and sets both images to the closed
        /// state that matches the true flags.
        /// </summary>
        public ResetPasswordViewModel()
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
            GoResetPasswordCommand = new Command(resetpassword);
        }



        /// <summary>
        /// Local checks come first and return without touching IsBusy: an empty Password is
        /// reported before an empty ConfirmPassword, then each field must pass the validator, then
        /// the two must match exactly. The method is async void, so the command fires it without
        /// awaiting.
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
            if (Password == ConfirmPassword)
            {
                IsBusy = true;
                _goResourceService = DependencyService.Get<IGoResourceService>();
                // ConfirmPassword is sent; at this point it equals Password.
                var res = await _goResourceService.ResetPassword(EmailAddress, ConfirmPassword);
                if (res.DidSucceed)
                {
                    if (res.ResponseObject != null)
                    {
                        MelnoRiaResponseObject responseObj = (MelnoRiaResponseObject)res.ResponseObject;
                        // The call can succeed while the server still refuses the change;
                        // IsSuccess on the response object decides which toast appears, and both
                        // cases show the server's message text.
                        if (responseObj.IsSuccess)
                        {
                            ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = AppResources.ChangePasswordRegisterHeader, Description = responseObj.Message });
                            await View.Navigation.PopToRootAsync();
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = responseObj.Message });
                            // Cleared before returning because the return skips the IsBusy reset
                            // at the end.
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
                    // A non-empty ErrorMessage selects a fixed hint about choosing a password
                    // different from the old one; the message text itself is not displayed.
                    if (!string.IsNullOrEmpty(res.ErrorMessage))
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Password was not changed. Please ensure that the new password is different from the old password" });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = AppResources.GenericRequestError });
                    }
                }
                // Runs after navigation on success and after the null-response and failed-call
                // toasts.
                IsBusy = false;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.Error, Description = "Password and Confirm Password should be same" });
                return;
            }
        }

        /// <summary>
        /// Alternates between true with eye_close.png and false with eye_open.png; starting from
        /// the constructor's state, the first call opens the image and clears the flag.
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
        /// Same alternation for NewPasswordIcon and imgNewPasswordIcon.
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
