/*
 * Runs an OTP check for unlocking or registering a user. The mobile number and the OTP come in as
 * MessagingCenter messages from GoUserUnlockViewModel, and the verify command checks the OTP with
 * IGoResourceService. After a successful check, the shared GoResourceManager.GoInstance picks the
 * route. In its register flow, the stored RegisterUserPayload is submitted, account confirmation
 * is requested for the default email, and the stack is popped to root. Otherwise a
 * ResetPasswordUserUnlockPage is pushed. ResendOTP asks for a new OTP for the same number and
 * reports the outcome both as a toast and as a Result.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Views;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using System.ComponentModel;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.ViewModels
{
    public class VerifyOTPUserUnlockViewModel : BaseViewModel, IVerifyOTPUserUnlockViewModel
    {
        #region Private and Protected Fields

        /// <summary>
        /// Resolved from DependencyService at the start of each verify or resend call rather than
        /// in the constructor, so it stays null until one of those has run.
        /// </summary>
        IGoResourceService _goResourceService;

        /// <summary>
        /// Null is treated by verifyOtpTapped as no OTP entered, while an empty string still passes
        /// its check and is sent to VerifyOTP.
        /// </summary>
        private string _otpNumber;
        private string _otpHeaderLabel;

        /// <summary>
        /// Filled by the "MobileNumber" message and passed to both VerifyOTP and SendOTP.
        /// </summary>
        private string _mobileNumber;

        #endregion
        /// <summary>
        /// Must be assigned before a verify succeeds, because both the register and the reset
        /// outcomes navigate through View.Navigation.
        /// </summary>
        public IVerifyOTPUserUnlock View { get; set; }

        #region Public Properties
        public virtual string OTPNumber
        {
            get { return _otpNumber; }
            set
            {
                SetObservableProperty(ref _otpNumber, value);
            }
        }



        public string OTPHeaderLabel
        {
            get { return _otpHeaderLabel; }
            set { _otpHeaderLabel = value; OnPropertyChanged("OTPHeaderLabel"); }
        }


        public virtual string MobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; OnPropertyChanged("MobileNumber"); }
        }

        #endregion

        #region Implementation Of Interfaces

        public virtual System.Windows.Input.ICommand VerifyOTPCommand
        {
            get;
            private set;
        }

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Subscribing here means values are caught as soon as the instance exists; MessagingCenter
        /// does not replay messages sent before the subscription.
        /// </summary>
        public VerifyOTPUserUnlockViewModel() : base(false, false)
        {
            // The command starts the async void handler without awaiting it, and the handler
            // manages IsBusy and the loading dialog itself.
            this.VerifyOTPCommand = new Command(() => verifyOtpTapped());

            SubscribeToNavigationEvents();



        }

        #endregion
        private void SetUserUnlockValues(string mobileno)
        {
            this.MobileNumber = mobileno;

        }
        private void SetUserOTPUnlockValues(string OTP)
        {
            this.OTPNumber = OTP;
        }
        /// <summary>
        /// Calling Unsubscribe before each Subscribe leaves at most one handler per message for
        /// this instance, so a repeated call does not apply a message twice. With a null source
        /// filter, any GoUserUnlockViewModel sender with a string argument is accepted.
        /// </summary>
        public void SubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<ViewModels.GoUserUnlockViewModel,
                      string>(this, "MobileNumber");
            MessagingCenter.Subscribe<ViewModels.GoUserUnlockViewModel,
                string>(this, "MobileNumber", (x, y) =>
                {
                    SetUserUnlockValues(y);
                }, null);


            MessagingCenter.Unsubscribe<ViewModels.GoUserUnlockViewModel,
                      string>(this, "OTPUnlock");
            // A prefilled OTP sent under "OTPUnlock" replaces whatever the user has typed.
            MessagingCenter.Subscribe<ViewModels.GoUserUnlockViewModel,
                string>(this, "OTPUnlock", (x, y) =>
                {
                    SetUserOTPUnlockValues(y);
                }, null);


        }
        private async void verifyOtpTapped()
        {
            this.IsBusy = true;
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // Only null is rejected here, so an empty OTP still goes to the service.
            if (this.OTPNumber != null)
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var result = await _goResourceService.VerifyOTP(this.MobileNumber, this.OTPNumber);
                // DidSucceed means the call itself completed; a non-empty ErrorMessage is still
                // treated as a failure.
                if (result.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        // The server message becomes a resource key by replacing '-' and ':' with
                        // '_'; for example, "OTP-ERR:1" looks up "OTP_ERR_1". If no resource text
                        // is found, the raw message is shown instead.
                        var translatedMessage = DependencyService.Get<IResources>().GetString(result.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(translatedMessage))
                            translatedMessage = result.ErrorMessage;

                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = translatedMessage
                        });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                    else
                    {
                        // A response object whose text is "false" in any letter case means the OTP
                        // was rejected. A null response object does not match, so that case goes
                        // on as accepted.
                        if (result?.ResponseObject?.ToString()?.ToLower() == "false")
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = "Please enter valid OTP"
                            });

                            UserDialogsManager.Instance.HideLoadingDialog();

                            this.IsBusy = false;
                            // This path returns early, so it has to clear IsBusy here rather than
                            // at the shared reset further down.
                            return;
                        }
                        UserDialogsManager.Instance.HideLoadingDialog();
                        // The global flag, set elsewhere, decides between finishing a registration
                        // and moving on to the password reset.
                        if (GoResourceManager.GoInstance.IsRegisterFlow)
                        {
                            var registerResult = await _goResourceService.RegisterUser(GoResourceManager.GoInstance.RegisterUserPayload);

                            if (registerResult.DidSucceed)
                            {
                                if (!string.IsNullOrEmpty(registerResult.ErrorMessage))
                                {
                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Type = ToastNotificationType.Info,
                                        Title = "Registration Failed",
                                        Description = registerResult.ErrorMessage
                                    });
                                }
                                else
                                {
                                    // The lookup uses the address flagged Default in the stored
                                    // payload, so the payload must contain one.
                                    var findUserResult = await _goResourceService.FindUser(
                                        GoResourceManager.GoInstance.RegisterUserPayload.Person.EmailAddresses.FirstOrDefault(u => u.Default == true).Email);

                                    if (findUserResult != null)
                                    {
                                        if (findUserResult.DidSucceed)
                                        {
                                            var mailDetails = findUserResult.ResponseObject as MailIdetails;
                                            // The confirmation result is not checked; the
                                            // thank-you toast below appears whatever the lookup or
                                            // the confirmation returned.
                                            var accountConfirmationResult = await _goResourceService.GetAccountConfirmation(mailDetails);
                                        }
                                    }

                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Type = ToastNotificationType.Info,
                                        Title = "Thank you for registering",
                                        Description = "Please login to access your GoStar Profile"
                                    });

                                }
                                // The shared payload and flag are cleared whenever RegisterUser
                                // succeeded, even if it reported an error message, so a later OTP
                                // screen starts outside the register flow.
                                GoResourceManager.GoInstance.RegisterUserPayload = new RegisterUserPayload();

                                GoResourceManager.GoInstance.IsRegisterFlow = false;

                                await this.View.Navigation.PopToRootAsync();
                            }
                            else
                            {
                                // When the registration call fails, the register state is kept and
                                // the page stays open, so the user can try again.
                                ToastManager.Instance.ShowToast(new Toast()
                                {
                                    Type = ToastNotificationType.Error,
                                    Title = AppResources.Error,
                                    Description = registerResult.ErrorMessage
                                });
                            }
                        }

                        else
                        {
                            var resetPasswordUserUnlockPage = DependencyService.Get<IResetPasswordUserUnlockPage>(DependencyFetchTarget.NewInstance);
                            #region Temporary Code crash Logs

                            // A failure while pushing the page is sent to GoAppCenter and shown as
                            // an alert, instead of escaping the async void handler.
                            try
                            {
                                await this.View.Navigation.PushAsync(new ResetPasswordUserUnlockPage());
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);

                                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Exception", ex.Message, "OK");

                            }

                            #endregion
                        }
                        // Hides the dialog after navigation; in the register branch it was already
                        // hidden before RegisterUser ran.
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }

                }
                else
                {
                    // The VerifyOTP call did not complete, so a generic message is shown in place
                    // of any server text.
                    UserDialogsManager.Instance.HideLoadingDialog();
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = "Something went wrong please try after sometime"
                    });
                }
                // Reached by every verify outcome except the early return for a rejected OTP.
                this.IsBusy = false;
            }
            else
            {
                this.IsBusy = false;
                UserDialogsManager.Instance.HideLoadingDialog();
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Type = ToastNotificationType.Error,
                    Title = AppResources.Error,
                    Description = "Enter valid OTP"
                });
            }
        }
        /// <summary>
        /// Returns DidSucceed true only when SendOTP completes with no error message. An error
        /// message is translated and toasted the same way as in verifyOtpTapped and gives false. A
        /// call that fails outright also gives false but shows no toast.
        /// </summary>
        public async Task<Result> ResendOTP()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            // The register flag is passed along, so the new OTP is requested for the same flow as
            // the first one.
            var otpResult = await _goResourceService.SendOTP(this.MobileNumber, GoResourceManager.GoInstance.IsRegisterFlow);
            if (otpResult.DidSucceed)
            {
                if (!string.IsNullOrEmpty(otpResult.ErrorMessage))
                {
                    var translatedMessage = DependencyService.Get<IResources>().GetString(otpResult.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                    if (string.IsNullOrEmpty(translatedMessage))
                        translatedMessage = otpResult.ErrorMessage;

                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = translatedMessage
                    });
                }
                else
                {

                    ToastManager.Instance.ShowToast(new Toast()
                    {

                        Type = ToastNotificationType.Success,
                        Title = "OTP",
                        Description = "OTP is successfully sent"
                    });
                    return new Result()
                    {
                        DidSucceed = true,
                        ResponseObject = true
                    };
                }
            }

            return new Result()
            {
                DidSucceed = false,
                ResponseObject = false
            };
        }
    }
}
