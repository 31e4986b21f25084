/*
 * Backs a change-password page with three password fields, a show/hide eye toggle for each, and
 * commands that either change a signed-in member's password or run the reset path. The constructor
 * picks which handler GoChangePasswordCommand runs from the user manager's launch option, and that
 * choice holds for the instance's lifetime. Both handlers check the fields in a set order, report
 * the first problem they find as a toast, and only then call the password service, with IsBusy
 * raised around the call. The page must assign View before cancel or a successful change runs,
 * because both pop its navigation stack.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileServices.Models.Account;
using MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// View model for the page; the base class supplies Password and ConfirmPassword, which are
    /// overridden further down so that every assignment also recomputes a focus flag.
    /// </summary>
    public class GoChangePasswordViewModel : ChangePasswordViewModel, Views.Interfaces.ViewModels.IGoChangePasswordViewModel
    {
        #region Properties
        /// <summary>
        /// GoResetPasswordCommand always runs resetpassword, and GoChangePasswordCommand may be the
        /// very same command object, depending on the launch option read in the constructor.
        /// </summary>
        public ICommand GoResetPasswordCommand { get; set; }
        public ICommand GoChangePasswordCommand { get; set; }
        public ICommand cancelCommand { get; set; }

        /// <summary>
        /// Backing field for IsLoginButtonVisible; the constructor leaves it false, and a
        /// successful reset leaves it true.
        /// </summary>
        private bool _isLoginVisible;
        public bool IsLoginButtonVisible
        {
            get { return _isLoginVisible; }
            set { SetObservableProperty(ref _isLoginVisible, value); }
        }

        /// <summary>
        /// Not assigned anywhere in this class, so it stays false unless something outside sets it.
        /// </summary>
        private bool _isGuestVisible;
        public bool IsGuestButtonVisible
        {
            get { return _isGuestVisible; }
            set { SetObservableProperty(ref _isGuestVisible, value); }
        }
        /// <summary>
        /// Current password typed by the member; changepassword only compares it with the known
        /// password and never sends it to the service.
        /// </summary>
        private string _oldPassword;
        public string OldPassword
        {
            get { return _oldPassword; }
            set { SetObservableProperty(ref _oldPassword, value); }
        }
        #endregion


        public GoChangePasswordViewModel()
        {
            // Each eye command flips one field's icon; all three images start closed to match the
            // icon flags, which start true.
            OnPasswordIconCommand = new Command(() => OnPasswordIcon());
            OnConfirmPasswordCommand = new Command(() => OnConfirmPasswordICon());
            OnNewPasswordCommand = new Command(() => OnNewPasswordICon());
            imgPasswordIcon = "eye_close.png";
            imgConfirmPasswordIcon = "eye_close.png";
            imgNewPasswordIcon = "eye_close.png";
            IsLoginButtonVisible = true;
            IsLoginButtonVisible = false;
            GoResetPasswordCommand = new Command(resetpassword);
            // Opened by the reset-password launch flag (a guest, no stored credentials), the page's
            // Change password is the reset; opened from the member's profile, the change.
            GoChangePasswordCommand = UserManager.Instance.LaunchOption == "ResetPasswordFlag" ? GoResetPasswordCommand : new Command(changepassword);
            // Cancel only pops the page and leaves the field values as they are.
            cancelCommand = new Command(cancelpassword);
        }

        /// <summary>
        /// True while a field's eye shows the closed image; each toggle method changes the flag and
        /// the image together, so the two stay paired.
        /// </summary>
        private bool _passwordIcon = true;
        private bool _confirmconfirmPasswordIcon = true;
        private bool _newPasswordIcon = true;

        private string _imgpasswordIcon;
        private string _imgconfirmPasswordIcon;
        private string _imgnewPasswordIcon;
        /// <summary>
        /// Change notifications use literal property names, so renaming one of these properties
        /// means updating its string as well.
        /// </summary>
        public string imgPasswordIcon
        {
            get { return _imgpasswordIcon; }
            set
            {
                _imgpasswordIcon = value;
                OnPropertyChanged("imgPasswordIcon");
            }
        }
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

        public bool PasswordIcon
        {
            get { return _passwordIcon; }
            set
            {
                _passwordIcon = value;
                OnPropertyChanged("PasswordIcon");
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

        public virtual ICommand OnPasswordIconCommand { get; private set; }

        /// <summary>
        /// Returns true as soon as any one of the three fields has text, so only all-empty gives
        /// false; for example, filling just OldPassword gives true. Nothing in this class calls it.
        /// </summary>
        public bool ValidateChangepasswordViewModel()
        {
            return !string.IsNullOrEmpty(OldPassword) || !string.IsNullOrEmpty(Password) || !string.IsNullOrEmpty(ConfirmPassword);
        }
        public virtual ICommand OnConfirmPasswordCommand { get; private set; }
        public virtual ICommand OnNewPasswordCommand { get; private set; }

        /// <summary>
        /// Pops the page through View, so View must be set before this command runs.
        /// </summary>
        public async void cancelpassword()
        {
            await View.Navigation.PopAsync();
        }
        /// <summary>
        /// Reset handler: runs only when the inherited ValidateViewModel passes, and reports the
        /// outcome as a toast instead of leaving the page.
        /// </summary>
        public async void resetpassword()
        {
            if (ValidateViewModel())
            {
                // The service is called only when the two fields differ; equal values fall through
                // to the warning toast in the else branch.
                if (Password != ConfirmPassword)
                {
                    this.IsBusy = true;
                    // ConfirmPassword is sent as the credential password alongside EmailAddress,
                    // and Password is sent as the new password.
                    var updatedResult = await UserManagerService.Instance.ChangePassword(new AccountChangePasswordPayload { Credentials = new CredentialsModel { Username = EmailAddress, Password = ConfirmPassword }, NewPassword = Password });
                    if (updatedResult.DidSucceed)
                    {
                        // On success the login button visibility is set false and then true,
                        // ending visible.
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = Services.Helpers.GoHelper.GetResourceString("ChangePasswordRegisterHeader"), Description = "Your Password is changed successfully" });
                        IsLoginButtonVisible = false;
                        IsLoginButtonVisible = true;
                    }
                    else if (!string.IsNullOrEmpty(updatedResult.ErrorMessage))
                    {
                        // The service error is turned into a resource key by replacing every "-"
                        // and ":" with "_", so a message such as "a-b:c" is looked up as "a_b_c";
                        // if that lookup yields nothing, the raw message is shown.
                        var ErrorMessage = DependencyService.Get<IResources>(DependencyFetchTarget.GlobalInstance).GetString(updatedResult.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(ErrorMessage))
                        {
                            ErrorMessage = updatedResult.ErrorMessage;
                        }
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = Services.Helpers.GoHelper.GetResourceString("Error"), Description = ErrorMessage });
                    }
                    else
                    {
                        // A failed result with no error message gets the generic request error
                        // text.
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = Services.Helpers.GoHelper.GetResourceString("Error"), Description = Services.Helpers.GoHelper.GetResourceString("GenericRequestError") });
                    }
                    // IsBusy is cleared after whichever of the three result branches ran.
                    this.IsBusy = false;
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Warning, Title = Services.Helpers.GoHelper.GetResourceString("PasswordConfirmation"), Description = Services.Helpers.GoHelper.GetResourceString("PasswordConfirmationErrorText") });

                }
            }
        }
        /// <summary>
        /// Change handler for a signed-in member: empty checks, then format checks, then comparison
        /// with the known password, then a new-versus-old check, then the match check, and only
        /// then the service call.
        /// </summary>
        public async void changepassword()
        {
            // When several fields are empty, only the first in the order old, new, confirm is
            // reported.
            if (string.IsNullOrEmpty(OldPassword) || string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(ConfirmPassword))
            {
                if (string.IsNullOrEmpty(OldPassword))
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                        Description = "Old Password cannot be empty."
                    });
                }
                else if (string.IsNullOrEmpty(Password))
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                        Description = "New Password cannot be empty."
                    });
                }
                else if (string.IsNullOrEmpty(ConfirmPassword))
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                        Description = "Confirm Password cannot be empty."
                    });
                }
            }
            else if (!PasswordValidatorBehavior.IsThisValid(OldPassword))
            {
                // Each field is checked with PasswordValidatorBehavior in the same order, old,
                // new, confirm, and only the first failure is shown.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = "Invalid Password",
                    Description = "Please enter a valid Old Password to proceed",
                });
            }
            else if (!PasswordValidatorBehavior.IsThisValid(Password))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = "Invalid Password",
                    Description = "Please enter a valid New Password to proceed",
                });
            }
            else if (!PasswordValidatorBehavior.IsThisValid(ConfirmPassword))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = "Invalid Password",
                    Description = "Please enter a valid Confirm Password to proceed",
                });
            }
            else
            {
                // The known password comes from secure storage, unless an in-memory
                // UpdatedPassword is set, which happens after an earlier successful change in this
                // handler; that value then wins.
                var oldPassword = UserManager.Instance.RetrieveSecureCredentials().Password;
                if (!string.IsNullOrEmpty(Services.Services.GoResourceManager.GoInstance.UpdatedPassword))
                {
                    oldPassword = Services.Services.GoResourceManager.GoInstance.UpdatedPassword;
                }
                // A typed old password that differs from the known one stops here, before any
                // service call.
                if (oldPassword != OldPassword)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                        Description = "Please enter valid old password",
                    });
                }
                else
                {
                    // Reusing the old password as the new one is rejected locally.
                    if (OldPassword == Password)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                            Description = "Your Old password and New password should not be same",
                        });
                    }
                    else if (Password == ConfirmPassword)
                    {
                        IsBusy = true;
                        // Only the new password is passed to the service; the old one was already
                        // checked locally.
                        var task = await DependencyService.Get<Services.Interfaces.IGoResourceService>().ChangePassword(Password);
                        if (task.DidSucceed)
                        {
                            // Both the in-memory UpdatedPassword and secure storage, under the
                            // profile's username, receive the new password, so a later change
                            // compares against it. The page is popped before the success toast is
                            // shown.
                            Services.Services.GoResourceManager.GoInstance.UpdatedPassword = ConfirmPassword;
                            GoSecureCredentialStorageHelper.Instance.StoreCredentialsSecurely(UserManager.Instance.Profile.User.Username, ConfirmPassword);
                            await View.Navigation.PopAsync();
                            ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = Services.Helpers.GoHelper.GetResourceString("ChangePasswordRegisterHeader"), Description = "Password is changed successfully" });
                        }
                        else if (!string.IsNullOrEmpty(task.ErrorMessage))
                        {
                            // Any non-empty service error gets this fixed text, not the service's
                            // own message.
                            ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = Services.Helpers.GoHelper.GetResourceString("Error"), Description = "Password was not changed. Please ensure that the new password is different from the old password" });
                        }
                        else
                        {
                            // A failed result with no error message gets the generic request error
                            // text.
                            ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = Services.Helpers.GoHelper.GetResourceString("Error"), Description = Services.Helpers.GoHelper.GetResourceString("GenericRequestError") });
                        }
                        // IsBusy is cleared after whichever of the three result branches ran.
                        IsBusy = false;
                    }
                    else
                    {
                        // Reached when every other check passes but the new and confirm fields
                        // differ.
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Title = Services.Helpers.GoHelper.GetResourceString("Error"),
                            Description = "Password and confirm password should be same",
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Backing fields for the two focus flags, which are computed from the password values by
        /// the setters below.
        /// </summary>
        private bool _passwordFocused;
        private bool _ConfirmPasswordFocused;
        /// <summary>
        /// Every assignment to ConfirmPassword also recomputes ConfirmPasswordFocused from the new
        /// value.
        /// </summary>
        public override string ConfirmPassword
        {
            get { return base.ConfirmPassword; }
            set
            {
                base.ConfirmPassword = value;
                ConfirmPasswordFocused = true;
            }
        }

        /// <summary>
        /// Every assignment to Password also recomputes PasswordFocused from the new value.
        /// </summary>
        public override string Password
        {
            get { return base.Password; }
            set
            {
                base.Password = value;
                PasswordFocused = true;
            }

        }

        /// <summary>
        /// The value passed in is used only while Password is empty; otherwise the flag becomes
        /// true exactly when the validator rejects Password. Since the Password setter passes true,
        /// setting Password to "" gives true, and setting a value the validator accepts gives
        /// false.
        /// </summary>
        public bool PasswordFocused
        {
            get { return _passwordFocused; }
            set
            {
                var set = !string.IsNullOrEmpty(Password) ? !PasswordValidatorBehavior.IsThisValid(Password) : value;
                SetObservableProperty(ref _passwordFocused, set);
            }
        }
        /// <summary>
        /// Same rule as PasswordFocused, applied to ConfirmPassword.
        /// </summary>
        public bool ConfirmPasswordFocused
        {
            get { return _ConfirmPasswordFocused; }
            set
            {
                var set = !string.IsNullOrEmpty(ConfirmPassword) ? !PasswordValidatorBehavior.IsThisValid(ConfirmPassword) : value;
                SetObservableProperty(ref _ConfirmPasswordFocused, set);
            }
        }
        /// <summary>
        /// Flips between open and closed: from the initial true state, one press shows the open
        /// image and sets the flag false, and a second press restores the closed state.
        /// </summary>
        public void OnPasswordIcon()
        {
            if (PasswordIcon)
            {
                imgPasswordIcon = "eye_open.png";
                PasswordIcon = false;
            }
            else
            {
                imgPasswordIcon = "eye_close.png";
                PasswordIcon = true;
            }
        }
        /// <summary>
        /// Same toggle for the confirm field, wired to OnConfirmPasswordCommand.
        /// </summary>
        public void OnConfirmPasswordICon()
        {
            if (ConfirmPasswordIcon)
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
        /// Same toggle for the new-password field, wired to OnNewPasswordCommand.
        /// </summary>
        public void OnNewPasswordICon()
        {
            if (NewPasswordIcon)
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
        /// <summary>
        /// Page this view model drives; cancelpassword and a successful changepassword use it to
        /// pop navigation.
        /// </summary>
        public IChangePasswordPage View { get; set; }
    }
}
