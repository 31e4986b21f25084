/*
 * Drives the screen where a user starts unlocking an account by mobile number. The user picks a
 * dial code, either from a picker filled from the shared ISD code list or from a popup that
 * reports its choice through MessagingCenter, and enters the number. The unlock command checks
 * both, asks the resource service whether the number is registered, requests an OTP and stores any
 * mail address found for it. On success it pushes the OTP verification page and broadcasts the
 * full number. The constructor sets the default code before PageInit selects it in the picker, and
 * UnSubscribeUserUnlock undoes SubscribeToEvents.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.Toasts;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoUserUnlockViewModel : BaseViewModel, IGoUserUnlockViewModel, IUserUnlockViewModel
    {
        #region Members
        /// <summary>
        /// Applied when the dial code without its first character is "91": exactly ten digits and
        /// nothing else, so "9876543210" passes and "98765 43210" fails.
        /// </summary>
        string _phoneNumberRegex = @"^\d{10,10}$";
        /// <summary>
        /// Used for every other dial code: 4 to 13 digits only.
        /// </summary>
        string _intlPhoneNumberRegex = @"^\d{4,13}$";
        #endregion
        #region Constructor
        /// <summary>
        /// Public flag that blocks a second popup while OnIsdCodeClicked is still pushing one; it
        /// is set back to true once the push has completed.
        /// </summary>
        public bool isdCodeTap = true;
        string _userName;
        IGoResourceService _goResourceService;
        string _selCountryFlagImage;
        string _selDialCode;
        string _isd;
        List<ISDCode> _isds;
        string _isdcode;
        int _selectedisdIndex;
        /// <summary>
        /// Sets the shared IsUserUnlock flag on GoResourceManager and fills the default dial code
        /// at construction, so ISDCode already holds a value when PageInit later looks it up in the
        /// picker.
        /// </summary>
        public GoUserUnlockViewModel() : base(false)
        {

            UserUnlockCommand = new Command(userUnlock);
            IsdCodeCommand = new Command(() =>
            {
                OnIsdCodeClicked();
            });
            Title = AppResources.ForgotPasswordHeaderText;
            GoResourceManager.GoInstance.IsUserUnlock = true;
            SetDefaultISDCode();
        }
        /// <summary>
        /// Requires the app's MainPage to be a MasterDetailPage, because the popup goes on its
        /// Detail navigation stack. The current dial code, country and flag are handed to the
        /// popup, which reports a new choice through the "IsdSelectedItemSend" message handled in
        /// SetDefaultISDCode.
        /// </summary>
        public async void OnIsdCodeClicked()
        {
            if (isdCodeTap)
            {
                isdCodeTap = false;
                var isdCodePopPage = new IsdCodePopUpPage(SelectedCountry, SelDialCode, SelCountryFlagImage);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(isdCodePopPage, true);
                isdCodeTap = true;
            }
        }
        /// <summary>
        /// The handler captures the page and navigation, so they stay referenced until
        /// UnSubscribeUserUnlock removes this instance's subscription.
        /// </summary>
        public virtual void SubscribeToEvents(IBaseContentPage page, INavigation navigation)
        {
            MessagingCenter.Subscribe<global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.UserManagerService>(this, "ForgotPassword_Successful",
               (args) =>
               {
                   DisplayForgotMessageAndTransition(page, navigation);
               });
        }
        /// <summary>
        /// ContinueWith runs after the alert is dismissed, and not necessarily on the UI thread, so
        /// the navigation is marshalled back with BeginInvokeOnMainThread. The reset password page
        /// is pushed only when a modal page is already open; with an empty modal stack the alert is
        /// shown and nothing else happens.
        /// </summary>
        public virtual void DisplayForgotMessageAndTransition(IBaseContentPage page, INavigation navigation)
        {
            try
            {
                page.DisplayAlert(AppResources.ForgotPasswordSuccessful, AppResources.ForgotPasswordSuccessMessage,
                AppResources.OKText).ContinueWith((action) =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (navigation.ModalStack.Count > 0)
                        {
                            await navigation.PushModalAsync(
                            new BaseNavigationPage(
                                new ResetPasswordPage(), true, true));
                        }
                    });
                });
            }
            catch (Exception ex)
            {
                // Exceptions raised while starting the alert are reported and replaced by an info
                // toast.
                GoAppCenter.Instance.SendException(ex);
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                     Description = "Sorry couldn't process your request Please try again",
                    Type = ToastNotificationType.Info
                });
          }
        }
        /// <summary>
        /// Fills the dialing-code picker, follows its selection and shows the current code.
        /// </summary>
        private void InitializeISDCodePicker(ICustomPicker isdPicker)
        {
            // Clearing first keeps a repeated call from listing each code twice.
            isdPicker.Items.Clear();
            loadisdCodePickerItems(isdPicker);
            // The handler is attached before the index is set, so the assignment below fires it
            // once and writes the selected item back into ISDCode. If ISDCode is not among the
            // items, IndexOf gives -1, nothing is selected and the handler leaves ISDCode
            // unchanged.
            isdPicker.SelectedIndexChanged += OnIsdPickerSelectedIndexChanged;
            isdPicker.SelectedIndex = isdPicker.Items.IndexOf(ISDCode);
        }

        /// <summary>
        /// Items hold only the dial code text, and entries without one are skipped, so picker
        /// positions need not match positions in ISDCODES; the change handler therefore reads the
        /// item string, not the list entry.
        /// </summary>
        protected virtual void loadisdCodePickerItems(ICustomPicker isdPicker)
        {
            foreach (ISDCode rs in ISDCODES)
            {
                try
                {
                    if (!string.IsNullOrEmpty(rs.dial_code))
                    {
                        isdPicker.Items.Add($"{rs?.dial_code}");
                    }
                }
                catch (Exception ex)
                {
                    // A failing entry is reported and the loop goes on with the next one.
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }
        /// <summary>
        /// ISDCODES must be loaded before the picker is built, because loadisdCodePickerItems reads
        /// it.
        /// </summary>
        public virtual async void PageInit(ICustomPicker isdCode)
        {
            ISDCODES = GoResourceManager.GoInstance.ISDCodes;
            InitializeISDCodePicker(isdCode);
        }
        /// <summary>
        /// Passes only with a non-empty user name and a dial code of at least two characters: a
        /// null code yields null and fails, and a one-character code leaves an empty rest and
        /// fails.
        /// </summary>
        public override bool ValidateViewModel() => (null != UserName && !string.IsNullOrEmpty(_userName) && !string.IsNullOrEmpty(_isdcode?.Substring(1)));
        #endregion
        #region PublicProperties
        public virtual string UserName
        {
            get => _userName;
            set => SetObservableProperty(ref _userName, value);
        }
        public virtual string ISD
        {
            get => _isd;
            set => SetObservableProperty(ref _isd, value);
        }
        public List<ISDCode> ISDCODES
        {
            get => _isds;
            set => SetObservableProperty(ref _isds, value);
        }
        public virtual string ISDCode
        {
            get => _isdcode;
            set => SetObservableProperty(ref _isdcode, value);
        }
        public virtual int SelectedISDIndex
        {
            get => _selectedisdIndex;
            set => SetObservableProperty(ref _selectedisdIndex, value);
        }
        public virtual ICommand IsdCodeCommand { get; private set; }
        public virtual ICommand UserUnlockCommand { get; private set; }
        /// <summary>
        /// userUnlock pushes the verification page through this view's navigation, so it has to be
        /// set before the command runs.
        /// </summary>
        public virtual IGoUserUnlockPage View { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Validates the input, checks the number format, asks the service whether the full number
        /// is registered, then requests an OTP and looks up the mail address. The full number is
        /// the dial code minus its first character followed by UserName, so "+44" and "7123456789"
        /// become "447123456789".
        /// </summary>
        private async void userUnlock()
        {
           
            IsBusy = true;
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // Resolved again on every run, as the global instance.
            _goResourceService = DependencyService.Get<IGoResourceService>(DependencyFetchTarget.GlobalInstance);
            try
            {
                if (ValidateViewModel())
                {
                    if (IsMobilePhoneValid)
                    {
                        var registered = await _goResourceService.MobileRegistered(_isdcode.Substring(1) + UserName);
                        // Any non-empty text in the response object counts as a registered number;
                        // an empty string leads to the "User not found" toast.
                        if (registered.ResponseObject.ToString().Length > 0)
                        {
                            var response = await _goResourceService.SendOTP(_isdcode.Substring(1)+ UserName, false);
                            // The mail lookup runs whether or not the OTP request succeeded. Its
                            // result only feeds ResetPasswordEmail on GoResourceManager, and a
                            // failed lookup does not stop the flow.
                            var result = await _goResourceService.GetMailId(_isdcode.Substring(1) + UserName);
                            if (result != null && result.DidSucceed == true)
                            {
                                var mailId = result?.ResponseObject.ToString();
                                if (!String.IsNullOrEmpty(mailId))
                                {
                                    GoResourceManager.GoInstance.ResetPasswordEmail = mailId;
                                }
                            }
                            if (response.DidSucceed)
                            {
                                // A succeeded response can still carry an error message. It is
                                // turned into a resource key by replacing '-' and ':' with '_', so
                                // "OTP-LIMIT:1" looks up "OTP_LIMIT_1"; when no localized text
                                // exists the raw message is shown.
                                if (!string.IsNullOrEmpty(response.ErrorMessage))
                                {
                                    var userMessage = DependencyService.Get<IResources>().GetString(response.ErrorMessage.Replace("-", "_").Replace(":", "_"));
                                    if(string.IsNullOrEmpty(userMessage))
                                    {
                                        userMessage = response.ErrorMessage;
                                    }
                                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                                    {
                                        Type = ToastNotificationType.Error,
                                        Title = AppResources.Error,
                                        Description = userMessage
                                    });
                                    UserDialogsManager.Instance.HideLoadingDialog();

                                }
                                else
                                {
                                    // A new verify page instance is pushed, and then the full
                                    // number is broadcast under "MobileNumber" on the main thread
                                    // instead of being passed to the page.
                                    var verifyPage = DependencyService.Get<IVerifyOTPUserUnlock>(DependencyFetchTarget.NewInstance);
                                    await View.Navigation.PushAsync(verifyPage as ContentPage);
                                    MessagingCenterWrapper.SendOnMainThread<GoUserUnlockViewModel, string>(this, "MobileNumber", _isdcode.Substring(1) + UserName);
                                    UserDialogsManager.Instance.HideLoadingDialog();
                                }
                            }
                            else
                            {
                                // A failed OTP request only hides the loading dialog and shows no
                                // message.
                                UserDialogsManager.Instance.HideLoadingDialog();
                            }
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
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
                        // The warning text follows the same dial code split as IsMobilePhoneValid.
                        if (ISDCode.Substring(1) == "91")
                        {
                            ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                            {
                                Type = ToastNotificationType.Warning,
                                Title = AppResources.Warning,
                                Description = "Mobile Number should be 10 digits."
                            });
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                            {
                                Type = ToastNotificationType.Warning,
                                Title = AppResources.Warning,
                                Description = "Mobile Number should be between 4 and 13 digits."
                            });
                        }
                        
                    }
                }
                else
                {
                    IsBusy = false;
                    UserDialogsManager.Instance.HideLoadingDialog();
                    // Picks the toast for whichever field is missing; the last branch covers a
                    // dial code with nothing after its first character.
                    if (String.IsNullOrEmpty(UserName) && String.IsNullOrEmpty(_isdcode.Substring(1)))
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = $"ISD code and Mobile Number cannot be empty"
                        });
                    }
                    else if (String.IsNullOrEmpty(UserName))
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = $"Mobile Number cannot be empty"
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = $"ISD code cannot be empty"
                        });
                    }
                    
                    
                }
                
            }
            catch (Exception ex)
            {
                // Any failure in the flow, including the service calls, is reported and shown as a
                // generic retry toast, and the busy state and loading dialog are cleared.
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
                UserDialogsManager.Instance.HideLoadingDialog();
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Type = ToastNotificationType.Info,
                    Description = "Sorry could not process your request. Please try again"
                });
            }
        }
        public void UnSubscribeUserUnlock() => MessagingCenter.Unsubscribe<global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.UserManagerService>(this, "ForgotPassword_Successful");
        #endregion
        #region Private Methods
        /// <summary>
        /// Starts from the device's current country: its dial code becomes both SelDialCode and
        /// ISDCode, and the flag file name is the country code plus ".png".
        /// </summary>
        private void SetDefaultISDCode()
        {
            IsBusy = true;
            try {
                var currentContryISDCode = GoHelper.GetCurrentContryISDCode();
                SelDialCode = currentContryISDCode.dial_code;
                ISDCode = SelDialCode;
                SelCountryFlagImage = $"{currentContryISDCode.code}.png";
                SelectedCountry = currentContryISDCode.name;
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                // Each popup selection replaces the dial code, country and flag. Country codes are
                // upper-cased for the file name, and "DO" maps to "DOFLAG.png" instead of
                // "DO.png".
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                {
                    SelectedISDCode = arg;
                    SelDialCode = arg.dial_code;
                    ISDCode = arg.dial_code;
                    SelectedCountry = arg.name;
                    if (arg.code.ToUpper() == "DO")
                    {
                        SelCountryFlagImage = "DOFLAG.png";
                    }
                    else
                    {
                        SelCountryFlagImage = $"{arg.code.ToUpper()}.png";
                    }
                });
            }
            catch(Exception ex)
            {
                // A failure here is only reported, leaving the fields as far as they were set, and
                // IsBusy is still reset below.
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }
        private void OnIsdPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is skipped. The selected
            // item is a dial code string and becomes ISDCode directly.
            var picker = (Picker)sender;
            var selectedIndex = picker?.SelectedIndex;
            if (selectedIndex >= 0)
            {
                ISDCode = picker.Items[Convert.ToInt32(selectedIndex)];
            }
        }
        /// <summary>
        /// False for an empty UserName. Otherwise the pattern depends on the dial code: "+91"
        /// requires exactly ten digits, while "+44" accepts 4 to 13.
        /// </summary>
        public bool IsMobilePhoneValid
        {
            get
            {
                if (String.IsNullOrEmpty(UserName))
                {
                    return false;
                }
                else
                {
                    if (ISDCode.Substring(1) == "91")
                    {
                        return Regex.IsMatch(UserName, _phoneNumberRegex);
                    }
                    else
                    {
                        return Regex.IsMatch(UserName, _intlPhoneNumberRegex);
                    }
                }

            }
        }

        /// <summary>
        /// Raises PropertyChanged itself on every set.
        /// </summary>
        public string MobileNumber { 
            get
            {
                return _mobileNumber;
            }
            set
            {
                _mobileNumber = value;
                OnPropertyChanged(nameof(MobileNumber));
            }

        }

        public string SelCountryFlagImage
        {
            get => _selCountryFlagImage;
            set => SetObservableProperty(ref _selCountryFlagImage, value);
        }

        public string SelDialCode
        {
            get => _selDialCode;
            set => SetObservableProperty(ref _selDialCode, value);
        }

        /// <summary>
        /// Neither property raises change notification. SelectedCountry is handed to the popup on
        /// the next tap.
        /// </summary>
        public ISDCode SelectedISDCode { get; set; }
        public string SelectedCountry { get; set; }

        private string _mobileNumber;
        #endregion
    }
}
