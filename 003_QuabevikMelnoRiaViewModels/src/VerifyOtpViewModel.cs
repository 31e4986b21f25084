/*
 * Drives the one-time-password screen for both account registration and password reset, by mobile
 * number or by email. Input arrives over Xamarin.Forms MessagingCenter:
 * SubscribeToNavigationEvents fills MobileNumber or EmailID and a header text depending on which
 * view model sent it, and the constructor subscribes to "OtpReceived" to fill OTPNumber.
 * VerifyOTPCommand takes the mobile path when MobileNumber is non-empty and the email path
 * otherwise. Each path validates the code through IGoResourceService, then either registers the
 * user and pops to root or pushes a reset-password page, based on flags in the shared
 * GoResourceManager.GoInstance. ResendOTP makes the same mobile-or-email choice.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Windows.Input;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using Quabevik.MelnoRia.ViewModels.Interfaces;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// Besides its bindable properties, this class reads and writes the shared
    /// GoResourceManager.GoInstance (IsRegisterFlow, RegisterUserPayload, ResetingEmail), so its
    /// behaviour depends on what earlier screens stored there.
    /// </summary>
    public class VerifyOtpViewModel : BaseViewModel, IVerifyOtpViewModel
    {
        /// <summary>
        /// Resolved from DependencyService just before each service call rather than in the
        /// constructor, so it stays null until the first verify or resend.
        /// </summary>
        IGoResourceService _goResourceService;
        string _otpNumber;
        string _mobileNumber;
        string _emailID;
        string _otpHeaderLabel;
        /// <summary>
        /// Page this model drives; the verify handlers navigate through View.Navigation, so it must
        /// be assigned before a successful verification.
        /// </summary>
        public IVerifyOTP View { get; set; }

        /// <summary>
        /// Raises change notifications through SetObservableProperty and is filled either by the
        /// user or by an "OtpReceived" message. The verify handlers reject only null, so an empty
        /// string still reaches the service.
        /// </summary>
        public virtual string OTPNumber
        {
            get
            {
                return _otpNumber;
            }
            set
            {
                SetObservableProperty<string>(ref _otpNumber, value, "OTPNumber", null);
            }
        }

        /// <summary>
        /// This setter raises PropertyChanged on every assignment, even when the value is
        /// unchanged. A non-empty value selects the mobile path for both verify and resend; null or
        /// empty selects the email path.
        /// </summary>
        public virtual string MobileNumber
        {
            get
            {
                return _mobileNumber;
            }
            set
            {
              _mobileNumber = value;
              OnPropertyChanged("MobileNumber");
            }
        }

        /// <summary>
        /// Display value only; the email verify and resend paths use
        /// GoResourceManager.GoInstance.ResetingEmail rather than this property.
        /// </summary>
        public virtual string EmailID
        {
            get
            {
                return _emailID;
            }
            set
            {
                _emailID = value;
                OnPropertyChanged("EmailID");
            }
        }

        public virtual string OTPHeaderLabel
        {
            get
            {
                return _otpHeaderLabel;
            }
            set
            {
                SetObservableProperty<string>(ref _otpHeaderLabel, value, "OTPHeaderLabel", null);
            }
        }

        /// <summary>
        /// Assigned once in the constructor; the private setter keeps the bound command from being
        /// replaced from outside.
        /// </summary>
        public virtual ICommand VerifyOTPCommand
        {
            get;
            private set;
        }        

        /// <summary>
        /// The OTP subscription starts here, while the navigation subscriptions wait until
        /// SubscribeToNavigationEvents is called.
        /// </summary>
        public VerifyOtpViewModel() : base(false, false)
        {
            VerifyOTPCommand = new Command(verifyOTPUsingEmailAndMobileNO);
            SubscribeToOtpReceiving();
        }





        /// <summary>
        /// Used only for messages from GoForgotPasswordViewModel; registration messages set their
        /// confirm-account wording inline instead.
        /// </summary>
        private void SetForgotPasswordValues(string mobileno)
        {
            OTPHeaderLabel = "Please enter the OTP sent to your registered mobile number to create new password.";
            MobileNumber = mobileno;
        }

        private void SetForgotPasswordValuesForEmail(string EmailAddress)
        {
            OTPHeaderLabel = "Please enter the OTP sent to your registered Email ID to create new password.";
            EmailID = EmailAddress;
        }

        /// <summary>
        /// MessagingCenter keys subscriptions on sender type and message name, so the Unsubscribe
        /// calls remove only the GoForgotPasswordViewModel entries; the GoRegisterViewModel entries
        /// with the same names are separate.
        /// </summary>
        public void SubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<GoForgotPasswordViewModel, string>(this, "MobileNumber");
            // Both senders use the message name "MobileNumber"; the sender type alone decides
            // which header text is applied.
            MessagingCenter.Subscribe<GoForgotPasswordViewModel, string>(this, "MobileNumber", (sender, value) =>
            {
                SetForgotPasswordValues(value);
            });

            MessagingCenter.Subscribe<GoRegisterViewModel, string>(this, "MobileNumber", (sender, value) =>
            {
                MobileNumber = value;
                OTPHeaderLabel = "Please enter the OTP sent to your registered mobile number to confirm your account.";
            });

            MessagingCenter.Unsubscribe<GoForgotPasswordViewModel, string>(this, "UserEmailId");
            MessagingCenter.Subscribe<GoForgotPasswordViewModel, string>(this, "UserEmailId", (sender, value) =>
            {
                SetForgotPasswordValuesForEmail(value);
            });

            MessagingCenter.Subscribe<GoRegisterViewModel, string>(this, "UserEmailId", (sender, value) =>
            {
                EmailID = value;
                OTPHeaderLabel = "Please enter the OTP sent to your registered Email ID  to confirm your account.";
            });
        }

        /// <summary>
        /// The subscription is typed to VerifyOtpViewModel as sender, so whatever publishes the
        /// received code must pass an instance of this class as the sender for the handler to run.
        /// </summary>
        private void SubscribeToOtpReceiving()
        {
            MessagingCenter.Subscribe<VerifyOtpViewModel, string>(this, "OtpReceived", (sender, code) =>
            {
                OTPNumber = code;
            });
        }

        /// <summary>
        /// A non-empty MobileNumber chooses SMS verification, otherwise email. The chosen handler
        /// is not awaited, so this method returns as soon as that handler reaches its first await.
        /// </summary>
        private async void verifyOTPUsingEmailAndMobileNO()
        {
            if (!string.IsNullOrEmpty(MobileNumber))
            {
                verifyOtpTapped();
            }
            else
            {
                verifyOtpTappedForEmailID();
            }
        }

        /// <summary>
        /// Email counterpart of verifyOtpTapped with the same result handling, but it validates
        /// against GoResourceManager.GoInstance.ResetingEmail, not EmailID.
        /// </summary>
        private async void verifyOtpTappedForEmailID()
        {
            IsBusy = true;
         
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // Only a null OTP is rejected locally; an empty string is sent to the service as is.
            if (OTPNumber != null)
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var response = await _goResourceService.ValidateOTPSentOnEmail(GoResourceManager.GoInstance.ResetingEmail,OTPNumber);
                 // DidSucceed only means the call completed; a non-empty ErrorMessage or a
                 // ResponseObject whose text is "false" still marks a rejected code and is checked
                 // next.
                 if (response.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        // Builds a resource key from the server error by replacing '-' and ':'
                        // with '_', e.g. "OTP-01:x" becomes "OTP_01_x"; if the lookup returns null
                        // or empty, the raw message is shown.
                        var error = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(error))
                            error = response.ErrorMessage;
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = error });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                    else if (response?.ResponseObject?.ToString()?.ToLower() == "false")
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Please enter valid OTP" });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                    else
                    {

                          UserDialogsManager.Instance.HideLoadingDialog();
                        // IsRegisterFlow decides between finishing registration and continuing to
                        // the password-reset page.
                        if (GoResourceManager.GoInstance.IsRegisterFlow)
                        {
                            // Registration is sent only after the code has passed, using the
                            // payload collected on earlier screens.
                            var result = await _goResourceService.RegisterUser(GoResourceManager.GoInstance.RegisterUserPayload);
                            if (result.DidSucceed)
                            {
                                if (!string.IsNullOrEmpty(result.ErrorMessage))
                                {
                                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Registration Failed", Description = result.ErrorMessage });
                                }
                                else
                                {
                                    // Looks up the new account by the address marked Default in
                                    // the payload and requests the confirmation mail; the
                                    // GetAccountConfirmation result is not inspected, and the
                                    // thank-you toast is shown whether or not the lookup
                                    // succeeded.
                                    var response1 = await _goResourceService.FindUser(GoResourceManager.GoInstance.RegisterUserPayload.Person.EmailAddresses.FirstOrDefault(u => u.Default == true).Email);
                                    if (response1 != null && response1.DidSucceed == true)
                                    {
                                        var mailIdetails = response1.ResponseObject as MailIdetails;
                                        var fd1 = await _goResourceService.GetAccountConfirmation(mailIdetails);
                                    }
                                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Thank you for registering", Description = "Please login to access your GoStar Profile" });                                    
                                }
                                // Clears the shared registration state after any completed
                                // registration call, including one that returned an ErrorMessage,
                                // then returns to the root page without animation.
                                GoResourceManager.GoInstance.RegisterUserPayload = new RegisterUserPayload();
                                GoResourceManager.GoInstance.IsRegisterFlow = false;
                                await View.Navigation.PopToRootAsync(false);
                            }
                            else
                            {
                                // When the registration call fails outright, the payload and
                                // IsRegisterFlow are kept and no navigation happens, so the user
                                // stays on this page.
                                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = result.ErrorMessage });
                            }
                        }
                        else
                        {
                            // NewInstance returns a fresh reset-password page on each visit; the
                            // cast to Page requires the registered implementation to derive from
                            // Page.
                            var resetPasswordPage = DependencyService.Get<IResetPasswordPage>(DependencyFetchTarget.NewInstance);
                            await View.Navigation.PushAsync((Page)resetPasswordPage);
                        }



                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                }
                else
                {
                    // Reached when the validation call itself did not complete; no code result is
                    // available.
                    UserDialogsManager.Instance.HideLoadingDialog();
                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Something went wrong please try after sometime" });
                }



                // IsBusy is cleared only after every await in this branch has finished, so it
                // stays true through registration and navigation.
                IsBusy = false;
            }
            else
            {
                IsBusy = false;
                UserDialogsManager.Instance.HideLoadingDialog();
                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Enter valid OTP" });
            }
        }

        /// <summary>
        /// Mobile path: verifies with VerifyOTP(MobileNumber, OTPNumber); the error mapping,
        /// registration and reset steps match verifyOtpTappedForEmailID.
        /// </summary>
        private async void verifyOtpTapped()
        {
            IsBusy = true;
           
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            if (OTPNumber != null)
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var response = await _goResourceService.VerifyOTP(MobileNumber, OTPNumber);
                if (response.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        var error = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(error))
                            error = response.ErrorMessage;
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = error });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                    else if (response?.ResponseObject?.ToString()?.ToLower() == "false")
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Please enter valid OTP" });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                    else
                    {

                        UserDialogsManager.Instance.HideLoadingDialog();
                        if (GoResourceManager.GoInstance.IsRegisterFlow)
                        {
                            var result = await _goResourceService.RegisterUser(GoResourceManager.GoInstance.RegisterUserPayload);
                            if (result.DidSucceed)
                            {
                                if (!string.IsNullOrEmpty(result.ErrorMessage))
                                {
                                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Registration Failed", Description = result.ErrorMessage });
                                }
                                else
                                {
                                    var response1 = await _goResourceService.FindUser(GoResourceManager.GoInstance.RegisterUserPayload.Person.EmailAddresses.FirstOrDefault(u => u.Default == true).Email);
                                    if (response1 != null && response1.DidSucceed == true)
                                    {
                                        var mailIdetails = response1.ResponseObject as MailIdetails;
                                        var fd1 = await _goResourceService.GetAccountConfirmation(mailIdetails);
                                    }
                                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Thank you for registering", Description = "Please login to access your GoStar Profile" });

                                    // Extra step on this path only: after the thank-you toast, the
                                    // payload's default email is passed to SendNetCoreAnalytics.
                                    SendNetCoreAnalytics(GoResourceManager.GoInstance.RegisterUserPayload.Person.EmailAddresses.FirstOrDefault(u => u.Default == true).Email);
                                }
                                GoResourceManager.GoInstance.RegisterUserPayload = new RegisterUserPayload();
                                GoResourceManager.GoInstance.IsRegisterFlow = false;
                                await View.Navigation.PopToRootAsync(false);
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = result.ErrorMessage });
                            }
                        }
                        else
                        {
                            var resetPasswordPage = DependencyService.Get<IResetPasswordPage>(DependencyFetchTarget.NewInstance);
                            await View.Navigation.PushAsync((Page)resetPasswordPage);
                        }



                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                }
                else
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                    ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Something went wrong please try after sometime" });
                }



                IsBusy = false;
            }
            else
            {
                IsBusy = false;
                UserDialogsManager.Instance.HideLoadingDialog();
                ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = "Enter valid OTP" });
            }
        }
        /// <summary>
        /// Any exception from resolving or calling the analytics service is caught and passed to
        /// GoAppCenter.Instance.SendException, so the registration flow continues to navigation.
        /// </summary>
        public void SendNetCoreAnalytics(string EmailID)
        {
            try
            {
                var transaction = DependencyService.Get<INetCoreAnalytics>();
                transaction.Register(EmailID);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Requests a new code, choosing mobile or email the same way as the verify command.
        /// Returns DidSucceed and ResponseObject both true only when the call completed with no
        /// ErrorMessage; every other outcome returns both false.
        /// </summary>
        public async Task<Result> ResendOTP()
        {
            if (!string.IsNullOrEmpty(MobileNumber))
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                // The shared IsRegisterFlow flag is passed with the number; the email path sends
                // no such flag.
                var response = await _goResourceService.GetOTP(MobileNumber, GoResourceManager.GoInstance.IsRegisterFlow);
                if (response.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        var error = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(error))
                            error = response.ErrorMessage;
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = error });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Success, Title = "OTP", Description = "OTP is successfully sent" });
                        return new Result()
                        {
                            DidSucceed = true,
                            ResponseObject = true
                        };
                    }
                }
                // Reached either after an error toast or, when DidSucceed is false, without any
                // toast.
                return new Result()
                {
                    DidSucceed = false,
                    ResponseObject = false
                };
            }
            else
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                // The email resend always targets ResetingEmail from the shared manager, not the
                // EmailID property.
                var response = await _goResourceService.SendOTPonEmailId(GoResourceManager.GoInstance.ResetingEmail);
                if (response.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        var error = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                        if (string.IsNullOrEmpty(error))
                            error = response.ErrorMessage;
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Error, Title = AppResources.Error, Description = error });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast { Type = Plugin.Toasts.ToastNotificationType.Success, Title = "OTP", Description = "OTP is successfully sent" });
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
}
