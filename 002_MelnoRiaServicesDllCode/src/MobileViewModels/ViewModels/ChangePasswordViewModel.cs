/*
 * Backs a change-password form. Three observable fields hold the email, the new password and its
 * confirmation, and ChangePasswordCommand runs the request. The command only goes ahead when the
 * user manager's launch option equals "ResetPasswordFlag" and the two new-password fields match.
 * It then sends the email, the old password stored on the current profile and the new password to
 * UserManagerService, setting IsBusy around the call. The outcome is shown in a toast: info on
 * success, a localized or raw error on failure, and a warning when the passwords differ.
 */
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Account;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// <see cref="IChangePasswordViewModel" />.
    /// </summary>
    public class ChangePasswordViewModel : BaseViewModel, IChangePasswordViewModel
    {
        #region Fields

        private string _confirmPassword;
        private string _emailAddress;
        private string _password;

        #endregion

        #region Properties
        public virtual ICommand ChangePasswordCommand { get; private set; }

        public virtual Command NavigateHomeCommand => Commands.NavigateHomeCommand;
        
        public virtual string EmailAddress
        {
            get { return _emailAddress;}
            set
            {
                SetObservableProperty(ref _emailAddress, value);
            }
        }

        public virtual string Password
        {
            get { return _password; }
            set
            {
                SetObservableProperty(ref _password, value);
            }
        }

        public virtual string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                SetObservableProperty(ref _confirmPassword, value);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ChangePasswordViewModel() : base(false, false)
        {
            Title = AppResources.ChangePassword;
            ChangePasswordCommand = new Command(changePassword);

        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// <see cref="IChangePasswordViewModel.Init" />
        /// </summary>
        public override void Init()
        {
            base.Init();
        }

        public override bool ValidateViewModel()
        {
            return !string.IsNullOrEmpty(EmailAddress) ||
                   !string.IsNullOrEmpty(Password) ||
                   !string.IsNullOrEmpty(ConfirmPassword);
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// change password
        /// </summary>
        private async void changePassword()
        {
            // When either condition fails, the command returns without a toast and without
            // touching the busy state.
            if (ValidateViewModel() && UserManager.Instance.LaunchOption == "ResetPasswordFlag")
            {
                // C# string equality is ordinal, so any difference in case or whitespace counts as
                // a mismatch.
                if (Password == ConfirmPassword)
                {
                    IsBusy = true;
                    // The current password comes from UserManager's profile, not from the form, so
                    // the profile must already hold OldPassword for this flow.
                    var result = await UserManagerService.Instance.ChangePassword(new AccountChangePasswordPayload()
                    {
                        Credentials = new CredentialsModel()
                        {
                            Username = EmailAddress,
                            Password = UserManager.Instance.Profile.OldPassword,
                        },
                        NewPassword = Password,
                    });

                    if (result.DidSucceed)
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Info,
                            Title = AppResources.ChangePasswordRegisterHeader,
                            Description = AppResources.SuccessfulChangePasswordText,
                        });
                    }
                    else if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        // Builds a resource key from the server message by replacing hyphens and
                        // colons with underscores, so "Pwd-Rule:Length" becomes "Pwd_Rule_Length".
                        // The key is then looked up through the platform IResources service.
                        var localizedErrorString = Xamarin.Forms.DependencyService.Get<IResources>().GetString(result.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        // When no resource matches the key, the raw server message is shown
                        // instead.
                        if (string.IsNullOrEmpty(localizedErrorString))
                        {
                            localizedErrorString = result.ErrorMessage;
                        }
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = localizedErrorString,
                        });
                    }
                    else
                    {
                        // A failure that carries no message falls back to the generic request
                        // error text.
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = AppResources.GenericRequestError,
                        });
                    }

                    // Reached after every result branch, so the busy indicator clears whether the
                    // call reported success or failure.
                    IsBusy = false;
                }
                else
                {
                    // On a mismatch no request is sent and IsBusy is left unchanged.
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.PasswordConfirmation,
                        Description = AppResources.PasswordConfirmationErrorText,
                    });
                }

            }
        }
        #endregion
    }
}
