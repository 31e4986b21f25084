/*
 * Backs a forgot-password screen where the user asks for a one-time password by email or by mobile
 * number plus dialing code. The constructor wires the two commands, sets the title, picks a
 * default dialing code from the current country and listens for codes chosen in the dialing-code
 * popup. ForgotPasswordCommand sends control to the email or the phone flow according to
 * EmailSelected. Each flow checks registration and agent status through IGoResourceService and
 * UserManagerService, requests the OTP, stores the reset email on the shared GoResourceManager and
 * pushes the verify-OTP page. PageInit must be given the page's picker to fill it and keep ISDCode
 * in step with it.
 */
using Quabevik.MelnoRia.Views;
using System.Collections.Generic;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Services;
using Rg.Plugins.Popup.Extensions;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Plugin.Toasts;
using System.Windows.Input;
using System;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoForgotPasswordViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.BaseViewModel, IGoForgotPasswordViewModel, IForgotPasswordViewModel
    {

        #region Fields 
        /// <summary>
        /// Exactly ten digits. IsMobilePhoneValid applies this only when the dialing code minus its
        /// first character is "91": "9876543210" matches, while "987654321" and "+9876543210" do
        /// not.
        /// </summary>
        string _phoneNumberRegex = @"^\d{10,10}$";
        /// <summary>
        /// Applied for every other dialing code: 4 to 13 digits only, so spaces, dashes or a plus
        /// sign fail the match.
        /// </summary>
        string _intlPhoneNumberRegex = @"^\d{4,13}$";

        readonly IResources _goResources;
        private string _userName;
        private string _userNameAsEmail;

        /// <summary>
        /// Not set in the constructor; each flow fetches it from DependencyService before its first
        /// call.
        /// </summary>
        IGoResourceService _goResourceService;

        private string _selCountryFlagImage;
        private string _selDialCode;

        private bool _emailSelected;
        private string _isd;
        /// <summary>
        /// Filled by PageInit from GoResourceManager and enumerated by loadisdCodePickerItems.
        /// </summary>
        private List<ISDCode> _isds;
        private string _isdcode;
        private int _selectedisdIndex;

        #endregion

        #region Constructors
        /// <summary>
        /// SetDefaultISDCode runs last, so the commands and the title already exist when the
        /// default code and the popup subscription are set up.
        /// </summary>
        public GoForgotPasswordViewModel() : base(false, false)
        {
            this.ForgotPasswordCommand = new Command(forgotPasswordUsingEmailAndMobileNO);
            this.IsdCodeCommand = new Command(() => OnIsdCodeClicked());
            Title = GoHelper.GetResourceString("ForgotPasswordHeaderText");
            SetDefaultISDCode();
        }

        /// <summary>
        /// Sets SelDialCode and ISDCode to the same full dial code. The phone flow later drops its
        /// first character with Substring(1): a dial code of "+44" gives "44". IsBusy is set for
        /// the duration and cleared even after a caught exception.
        /// </summary>
        private void SetDefaultISDCode()
        {
            IsBusy = true;
            try
            {
                ISDCode iSDCode = GoHelper.GetCurrentContryISDCode();
                SelDialCode = iSDCode.dial_code;
                ISDCode = SelDialCode;
                // Here the country code is used as given, while the popup handler below
                // upper-cases it, so the flag file name can differ in case between the two paths.
                SelCountryFlagImage = iSDCode.code + ".png";
                SelectedCountry = iSDCode.name;


                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");

                // Runs when the popup sends the chosen ISDCode. It updates the selection, the dial
                // code, ISDCode and the country together, so the next phone request uses the new
                // code.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                {
                    SelectedISDCode = arg;
                    SelDialCode = arg.dial_code;
                    ISDCode = arg.dial_code;
                    SelectedCountry = arg.name;
                    string code = arg.code.ToUpper();
                    // Only the code "DO" maps to a different file, "DOFLAG.png". Every other code
                    // becomes its upper-cased code plus ".png".
                    if (code == "DO")
                    {
                        SelCountryFlagImage = "DOFLAG" + ".png";
                    }
                    else
                    {
                        SelCountryFlagImage = arg.code.ToUpper() + ".png";
                    }
                });
            }
            catch (Exception ex)
            {
                // The exception is only reported; properties assigned before the failure keep
                // their new values.
                GoAppCenter.Instance.SendException(ex);

            }
            IsBusy = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Holds the mobile number digits for the phone flow. It is matched against the regexes and
        /// appended to the dial code.
        /// </summary>
        public virtual string UserName
        {
            get { return _userName; }
            set
            {
                SetObservableProperty(ref _userName, value);
            }
        }

        /// <summary>
        /// Read only by the email flow, which sends it to the registration, OTP and mail lookups.
        /// </summary>
        public virtual string UserNameAsEmail
        {
            get { return _userNameAsEmail; }
            set
            {
                SetObservableProperty(ref _userNameAsEmail, value);
            }
        }

        /// <summary>
        /// Must be set before the command runs, because both flows push the verify-OTP page through
        /// View.Navigation.
        /// </summary>
        public virtual IGoForgotPasswordPage View
        {
            get;
            set;
        }
        /// <summary>
        /// Chooses the flow in forgotPasswordUsingEmailAndMobileNO: true runs the email flow, false
        /// runs the phone flow.
        /// </summary>
        public virtual bool EmailSelected
        {
            get { return _emailSelected; }
            set
            {
                SetObservableProperty(ref _emailSelected, value);

            }
        }

        public virtual string ISD
        {
            get
            {
                return _isd;
            }
            set
            {
                SetObservableProperty(ref _isd, value);
            }
        }

        public List<ISDCode> ISDCODES
        {
            get
            {
                return _isds;
            }
            set
            {

                SetObservableProperty(ref _isds, value);
            }
        }

        /// <summary>
        /// Set by SetDefaultISDCode, the popup message and the picker handler. The phone flow
        /// strips its first character before use.
        /// </summary>
        public virtual string ISDCode
        {
            get
            {
                return _isdcode;
            }
            set
            {
                SetObservableProperty(ref _isdcode, value);
            }
        }

        /// <summary>
        /// Null or empty UserName gives false. Otherwise the regex is chosen from
        /// ISDCode.Substring(1): with "+91" and "98765" the ten-digit test fails, and with "+44"
        /// the same digits pass the 4–13 test. ISDCode must be non-null here; forgotPassword reads
        /// this only after ValidateViewModel has succeeded.
        /// </summary>
        public bool IsMobilePhoneValid { get { if (string.IsNullOrEmpty(UserName)) { return false; } else { if (ISDCode.Substring(1) == "91") { return System.Text.RegularExpressions.Regex.IsMatch(UserName, _phoneNumberRegex); } else { return System.Text.RegularExpressions.Regex.IsMatch(UserName, _intlPhoneNumberRegex); } } } }

        public virtual int SelectedISDIndex
        {
            get { return _selectedisdIndex; }
            set { SetObservableProperty(ref _selectedisdIndex, value); }
        }

        public string SelCountryFlagImage
        {
            get { return _selCountryFlagImage; }
            set
            {
                SetObservableProperty(ref _selCountryFlagImage, value);
            }
        }
        public string SelDialCode
        {
            get { return _selDialCode; }
            set
            {
                SetObservableProperty(ref _selDialCode, value);
            }
        }
        /// <summary>
        /// Plain auto-properties that raise no change notification. SelectedCountry is handed to
        /// the popup when it opens.
        /// </summary>
        public ISDCode SelectedISDCode { get; set; }
        public string SelectedCountry { get; set; }

        public virtual ICommand IsdCodeCommand { get; private set; }
        public virtual ICommand ForgotPasswordCommand { get; private set; }
        #endregion

        #region methods

        /// <summary>
        /// Gate against double taps. It is cleared before the popup is pushed and restored after
        /// the push completes, so taps in between do nothing.
        /// </summary>
        public bool isdCodeTap = true;
        public async void OnIsdCodeClicked()
        {

            if (isdCodeTap)
            {
                isdCodeTap = false;
                IsdCodePopUpPage isdCodePopUpPage = new IsdCodePopUpPage(SelectedCountry, SelDialCode, SelCountryFlagImage);
                // Requires Application.Current.MainPage to be a MasterDetailPage, or the cast
                // throws; the popup goes on its Detail page's navigation.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(isdCodePopUpPage);
                isdCodeTap = true;
            }

        }

        /// <summary>
        /// The subscription is keyed to this instance and captures page and navigation. It stays
        /// active until UnSubscribeForgotPassword removes it, and each call adds another handler.
        /// </summary>
        public virtual void SubscribeToEvents(IBaseContentPage page, INavigation navigation)
        {
            MessagingCenter.Subscribe<UserManagerService>(this, "ForgotPassword_Successful", (args) =>
            {
                DisplayForgotMessageAndTransition(page, navigation);
            });
        }
        public virtual void UnSubscribeForgotPassword()
        {
            MessagingCenter.Unsubscribe<UserManagerService>(this, "ForgotPassword_Successful");
        }
        /// <summary>
        /// Both flows are async void, so this returns once the chosen flow reaches its first await.
        /// Each flow catches its own exceptions.
        /// </summary>
        private async void forgotPasswordUsingEmailAndMobileNO()
        {
            if (EmailSelected)
            {
                forgotPasswordUsingEmail();
            }
            else
            {
                forgotPassword();
            }
        }

        /// <summary>
        /// True only when UserName is non-empty and the dial code has at least one character after
        /// the first. "+91" with "98765" passes, "+" gives "" and fails, and a null code fails. An
        /// empty code string makes Substring(1) throw.
        /// </summary>
        public override bool ValidateViewModel()
        {

            return (!(UserName == null || string.IsNullOrEmpty(this._userName)) && !(string.IsNullOrEmpty(this._isdcode?.Substring(1))));
        }
        /// <summary>
        /// Order of steps: check the email is registered, stop for a "Terminated" agent, then
        /// request the OTP, look up the mail id and open the verify-OTP page.
        /// </summary>
        private async void forgotPasswordUsingEmail()
        {

            // Only some exits from this method clear IsBusy. The success, not-found and terminated
            // paths hide the dialog but leave IsBusy set, and the catch clears IsBusy and
            // hides the dialog.
            IsBusy = true;
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            _goResourceService = DependencyService.Get<IGoResourceService>();
            try
            {
                if (UserNameAsEmail != null && !string.IsNullOrEmpty(this._userNameAsEmail))
                {
                    // The result serves twice: OriginalMessage is the address passed to
                    // GetAgentStatus, and ResponseObject decides below whether the email is
                    // registered.
                    var RegisteredEmaiID = await _goResourceService.EmailRegistered(UserNameAsEmail);
                    string emailAddress = RegisteredEmaiID.OriginalMessage ?? "";
                    Result status = await UserManagerService.Instance.GetAgentStatus(emailAddress);
                    // The flow stops only when the status call succeeded and reported
                    // "Terminated". A failed status call lets it continue.
                    if (status.DidSucceed && status.OriginalMessage == "Terminated")
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Info,
                            Title = "User not found",
                            Description = "Please enter your resgistered mobile number"
                        });

                        UserDialogsManager.Instance.HideLoadingDialog();
                        return;
                    }

                    // A non-empty ResponseObject string means registered. A null ResponseObject
                    // throws here and ends in the catch's generic toast.
                    if (RegisteredEmaiID.ResponseObject.ToString().Length > 0)
                    {
                        // The OTP is sent before the mail lookup, and its result is checked only
                        // after the lookup, so the lookup runs whether or not the send succeeded.
                        var response = await _goResourceService.SendOTPonEmailId(UserNameAsEmail);

                        var Emailaddress = await _goResourceService.GetMailId(UserNameAsEmail);


                        if (Emailaddress != null)
                        {
                            if (Emailaddress.DidSucceed)
                            {
                                string _emailAddress = Emailaddress.ResponseObject.ToString();
                                if (!string.IsNullOrEmpty(emailAddress))
                                {
                                    // Both values go on the shared GoResourceManager instance, so
                                    // they outlive this view model.
                                    GoResourceManager.GoInstance.ResetPasswordEmail = _emailAddress;
                                    GoResourceManager.GoInstance.ResetingEmail = UserNameAsEmail;
                                }
                            }
                        }





                        // A call that succeeded can still carry an ErrorMessage, which is shown as
                        // an error. The message becomes a resource key by turning '-' and ':' into
                        // '_' ("A-B:C" becomes "A_B_C"); if no resource text is found, the raw
                        // message is shown.
                        if (response.DidSucceed)
                        {
                            if (!string.IsNullOrEmpty(response.ErrorMessage))
                            {
                                var errorMessage = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                                if (string.IsNullOrEmpty(errorMessage))
                                    errorMessage = response.ErrorMessage;
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Type = ToastNotificationType.Error,
                                    Title = GoHelper.GetResourceString("Error"),
                                    Description = errorMessage
                                });
                                UserDialogsManager.Instance.HideLoadingDialog();
                                return;
                            }
                            // A new instance is requested on each run. The implementation must be
                            // a ContentPage for the cast below to succeed.
                            var _verifyOTP = DependencyService.Get<IVerifyOTP>(DependencyFetchTarget.NewInstance);
                            // The header text is sent before the push, and the email is sent only
                            // after the push has completed.
                            MessagingCenterWrapper.SendOnMainThread(this, "OTPHeaderLabel", "Please enter the OTP sent to your registered Email ID to create new password");

                            await this.View.Navigation.PushAsync((ContentPage)_verifyOTP);
                            // This sends UserNameAsEmail under the "UserEmailId" key.
                            MessagingCenterWrapper.SendOnMainThread(this, "UserEmailId", UserNameAsEmail);

                            UserDialogsManager.Instance.HideLoadingDialog();
                            return;
                        }
                        else
                        {
                            UserDialogsManager.Instance.HideLoadingDialog();
                            IsBusy = false;
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Info,
                                Description = "Sorry could not process your request. Please try again"
                            });
                        }

                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Info,
                            Title = "User not found",
                            Description = "Please enter your resgistered Email ID"
                        });
                        UserDialogsManager.Instance.HideLoadingDialog();
                    }
                }
                else
                {
                    UserDialogsManager.Instance.HideLoadingDialog();
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = GoHelper.GetResourceString("Error"),
                        Description = " Email Id cannot be empty"
                    });
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                UserDialogsManager.Instance.HideLoadingDialog();

                IsBusy = false;


                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Info,
                    Description = "Sorry could not process your request. Please try again"
                });
            }


        }
        /// <summary>
        /// Same shape as the email flow, but validated first. With ISDCode "+91" and UserName
        /// "9876543210", MobileRegistered receives "91-9876543210". GetOTP, GetMailId and the
        /// "MobileNumber" message receive "919876543210".
        /// </summary>
        private async void forgotPassword()
        {

            IsBusy = true;
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            _goResourceService = DependencyService.Get<IGoResourceService>();
            try
            {
                // ValidateViewModel runs before IsMobilePhoneValid, which calls Substring on
                // ISDCode and needs it non-null.
                if (ValidateViewModel())
                {
                    if (IsMobilePhoneValid)
                    {
                        var RegisteredPhoneID = await _goResourceService.MobileRegistered(_isdcode.Substring(1) + "-" + UserName);
                        string emailAddress = RegisteredPhoneID.OriginalMessage ?? "";
                        Result status = await UserManagerService.Instance.GetAgentStatus(emailAddress);
                        // As in the email flow, only a successful status call reporting
                        // "Terminated" stops the request.
                        if (status.DidSucceed && status.OriginalMessage == "Terminated")
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Info,
                                Title = "User not found",
                                Description = "Please enter your resgistered mobile number"
                            });

                            UserDialogsManager.Instance.HideLoadingDialog();
                            return;
                        }
                        // A non-empty registration response means the number is known. Otherwise
                        // the "User not found" toast below is shown.
                        if (RegisteredPhoneID.ResponseObject.ToString().Length > 0)
                        {

                            var response = await _goResourceService.GetOTP(_isdcode.Substring(1) + UserName, false);

                            var EmailAddress = await _goResourceService.GetMailId(_isdcode.Substring(1) + UserName);


                            if (EmailAddress != null)
                            {
                                if (EmailAddress.DidSucceed)
                                {
                                    string _emailAddress = EmailAddress.ResponseObject.ToString();
                                    if (!string.IsNullOrEmpty(emailAddress))
                                    {
                                        // Only ResetPasswordEmail is stored here; the email flow
                                        // also stores ResetingEmail.
                                        GoResourceManager.GoInstance.ResetPasswordEmail = _emailAddress;
                                    }
                                }
                            }

                            if (response.DidSucceed)
                            {
                                // Same handling as the email flow: the error text is looked up as
                                // a resource key with '-' and ':' replaced by '_', and the raw
                                // message is shown when no text is found.
                                if (!string.IsNullOrEmpty(response.ErrorMessage))
                                {
                                    var errorMessage = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                                    if (string.IsNullOrEmpty(errorMessage))
                                        errorMessage = response.ErrorMessage;
                                    ToastManager.Instance.ShowToast(new Toast
                                    {
                                        Type = ToastNotificationType.Error,
                                        Title = GoHelper.GetResourceString("Error"),
                                        Description = errorMessage
                                    });
                                    UserDialogsManager.Instance.HideLoadingDialog();
                                    return;
                                }
                                var _verifyOTP = DependencyService.Get<IVerifyOTP>(DependencyFetchTarget.NewInstance);
                                MessagingCenterWrapper.SendOnMainThread(this, "OTPHeaderLabel", "Please enter the OTP sent to your registered mobile number to create new password");

                                await this.View.Navigation.PushAsync((ContentPage)_verifyOTP);
                                // The combined number without separator is sent only after the OTP
                                // page has been pushed.
                                MessagingCenterWrapper.SendOnMainThread(this, "MobileNumber", _isdcode.Substring(1) + UserName);

                                UserDialogsManager.Instance.HideLoadingDialog();
                                return;
                            }
                            else
                            {
                                UserDialogsManager.Instance.HideLoadingDialog();
                                IsBusy = false;
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Type = ToastNotificationType.Info,
                                    Description = "Sorry could not process your request. Please try again"
                                });
                            }

                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Info,
                                Title = "User not found",
                                Description = "Please enter your resgistered mobile number"
                            });
                            UserDialogsManager.Instance.HideLoadingDialog();
                        }
                    }
                    else
                    {

                        IsBusy = false;
                        UserDialogsManager.Instance.HideLoadingDialog();
                        // Uses the same "91" test as IsMobilePhoneValid, so the warning names the
                        // length rule that actually failed.
                        if (ISDCode.Substring(1) == "91")
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Warning,
                                Title = GoHelper.GetResourceString("Warning"),
                                Description = "Mobile number should be 10 digits."
                            });
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Warning,
                                Title = GoHelper.GetResourceString("Warning"),
                                Description = "Mobile number should be between 4 and 13 digits."
                            });
                        }
                    }
                }
                else
                {

                    IsBusy = false;
                    UserDialogsManager.Instance.HideLoadingDialog();
                    // When UserName is empty, this also runs Substring on _isdcode, so a null code
                    // throws here and shows the catch's generic toast instead of these messages.
                    if (string.IsNullOrEmpty(UserName) && string.IsNullOrEmpty(_isdcode.Substring(1)))
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = GoHelper.GetResourceString("Error"),
                            Description = "ISD code and Mobile number cannot be empty"
                        });
                    }
                    else if (string.IsNullOrEmpty(UserName))
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = GoHelper.GetResourceString("Error"),
                            Description = "Mobile number cannot be empty"
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = ToastNotificationType.Error,
                            Title = GoHelper.GetResourceString("Error"),
                            Description = "ISD code cannot be empty"
                        });
                    }

                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                UserDialogsManager.Instance.HideLoadingDialog();

                IsBusy = false;


                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Info,
                    Description = "Sorry could not process your request. Please try again"
                });
            }
        }



        /// <summary>
        /// The alert's task is continued off the UI thread, so the page push is marshalled back
        /// with BeginInvokeOnMainThread. This catch covers only the synchronous part; exceptions
        /// inside the continuation do not reach it.
        /// </summary>
        public virtual void DisplayForgotMessageAndTransition(IBaseContentPage page, Xamarin.Forms.INavigation navigation)
        {
            try
            {
                page.DisplayAlert(GoHelper.GetResourceString("ForgotPasswordSuccessful"), GoHelper.GetResourceString("ForgotPasswordSuccessMessage"), GoHelper.GetResourceString("OKText"))
               .ContinueWith((action) =>
               {
                   Device.BeginInvokeOnMainThread(async () =>
                   {
                       // The ResetPasswordPage is pushed, wrapped in a BaseNavigationPage, only
                       // when the navigation already has modal pages; otherwise nothing follows
                       // the alert.
                       if (navigation.ModalStack.Count > 0)
                       {
                           BaseNavigationPage navigationPage = new BaseNavigationPage(new ResetPasswordPage(), true, true);
                           await navigation.PushModalAsync(navigationPage);
                       }
                   });
               });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = "Sorry couldn't process your request Please try again",
                    Type = ToastNotificationType.Info
                });
            }
        }
        /// <summary>
        /// Takes the code list from the shared GoResourceManager, so that list must be loaded
        /// beforehand. A null list makes the picker loop throw outside its per-item try.
        /// </summary>
        public virtual async void PageInit(ICustomPicker isdCode)
        {
            ISDCODES = GoResourceManager.GoInstance.ISDCodes;

            InitializeISDCodePicker(isdCode);
        }

        /// <summary>
        /// Fills the dialing-code picker, follows its selection and shows the current code.
        /// </summary>
        private void InitializeISDCodePicker(ICustomPicker isdPicker)
        {
            // Clearing first keeps a repeated call from duplicating the picker entries.
            isdPicker.Items.Clear();
            loadisdCodePickerItems(isdPicker);
            // The handler is attached before SelectedIndex is set, so setting the initial index
            // already runs it and writes the same code back to ISDCode.
            isdPicker.SelectedIndexChanged += onIsdPickerSelectedIndexChanged;
            // If ISDCode is not among the items, IndexOf gives -1, the picker shows no selection
            // and the handler ignores it.
            isdPicker.SelectedIndex = isdPicker.Items.IndexOf(ISDCode);
        }

        /// <summary>
        /// Entries with an empty dial_code are skipped, so picker positions need not match ISDCODES
        /// positions. A null entry throws inside the try; it is reported and skipped.
        /// </summary>
        protected virtual void loadisdCodePickerItems(ICustomPicker isdPicker)
        {
            foreach (ISDCode name in ISDCODES)
            {
                try
                {

                    if (!string.IsNullOrEmpty(name.dial_code))
                    {
                        isdPicker.Items.Add(name?.dial_code);
                    }
                }
                catch (Exception ex)
                {

                    GoAppCenter.Instance.SendException(ex);

                }
            }
        }

        /// <summary>
        /// The sender must be a Picker. Index -1 means no selection and leaves ISDCode unchanged;
        /// any other index copies that item's dial code into ISDCode.
        /// </summary>
        void onIsdPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var v = (Picker)sender;
            if (v?.SelectedIndex >= 0)
            {
                ISDCode = v.Items[v.SelectedIndex];
            }
        }

        #endregion
    }
}
