/*
 * Drives a two-step screen that first verifies a booking's stored email or phone with a one-time
 * code and then lets the user replace that contact. The constructor resets state, loads the
 * current contact from BookingSaleInfo.Instance and builds the country list. While ShowOTPBlock is
 * true, ContactSelectionTappedMethod, SendOTPTapped and ValidateOTP run the verification step. A
 * successful ValidateOTP sets ShowOTPBlock to false, so the next contact selection shows edit
 * fields instead of the send-code button. UpdateContactDetailsMethod then validates the input,
 * writes it into the shared BookingSaleInfo contact details, sends them through IGoResourceService
 * and finishes in PageNavigation, with ContactSelectionType deciding throughout whether email or
 * phone is used.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.Models;
using MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.Toasts;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.ViewModels.ViewModels
{
    public class PNRUpdateContactDetailsViewModel : BaseViewModel, IPNRUpdateContactDetailsViewModel
    {
        /// <summary>
        /// Placeholder stored in PNRContactEmail when the booking has no email; the email setter
        /// and ContactSelectionTappedMethod treat it the same as an empty value.
        /// </summary>
        private string NoEmailID = "NA";
        /// <summary>
        /// Same placeholder role for the phone, checked by the PNRContactPhone setter and
        /// ContactSelectionTappedMethod.
        /// </summary>
        private string NoPhoneNo = "NA";

        public bool _IsShowSendOTP = false;
        public bool IsShowSendOTP
        {
            get { return _IsShowSendOTP; }
            set { SetObservableProperty(ref _IsShowSendOTP, value); }
        }

        public string _PNRContactPhone;
        public string PNRContactPhone
        {
            get { return _PNRContactPhone; }
            // Setting the phone also refreshes PNRMaskContactPhone: a real number goes through
            // GoHelper.MaskText with false, while null, empty or "NA" make the masked text "NA".
            set
            {
                SetObservableProperty(ref _PNRContactPhone, value);
                if (!string.IsNullOrEmpty(value) && value != NoPhoneNo)
                {
                    PNRMaskContactPhone = GoHelper.MaskText(value, false);
                }
                else
                { PNRMaskContactPhone = NoPhoneNo; }
            }
        }

        public string _PNRContactEmail;
        public string PNRContactEmail
        {
            get { return _PNRContactEmail; }
            // Mirrors the phone setter but passes true to GoHelper.MaskText; null, empty or "NA"
            // make PNRMaskContactEmail "NA".
            set
            {
                SetObservableProperty(ref _PNRContactEmail, value);

                if (!string.IsNullOrEmpty(value) && value != NoEmailID)
                {
                    PNRMaskContactEmail = GoHelper.MaskText(value, true);
                }
                else
                { PNRMaskContactEmail = NoEmailID; }
            }
        }


        public string _PNRMaskContactPhone;
        public string PNRMaskContactPhone
        {
            get { return _PNRMaskContactPhone; }
            set { SetObservableProperty(ref _PNRMaskContactPhone, value); }
        }


        public string _PNRMaskContactEmail;
        public string PNRMaskContactEmail
        {
            get { return _PNRMaskContactEmail; }
            set { SetObservableProperty(ref _PNRMaskContactEmail, value); }
        }

        public System.Windows.Input.ICommand ContactSelectionTapped { get; set; }
        public System.Windows.Input.ICommand SendOTP { get; set; }

        public string _PNRIMGContactPhone;
        public string PNRIMGContactPhone
        {
            get { return _PNRIMGContactPhone; }
            set { SetObservableProperty(ref _PNRIMGContactPhone, value); }
        }

        public string _PNRIMGContactEmail;
        public string PNRIMGContactEmail
        {
            get { return _PNRIMGContactEmail; }
            set { SetObservableProperty(ref _PNRIMGContactEmail, value); }
        }

        /// <summary>
        /// Null means no contact has been chosen yet; ClearPNRCreditData and a successful
        /// ValidateOTP both reset it to null.
        /// </summary>
        public bool? ContactSelectionType { get; set; } //False for Mobile and True for Email

        public bool _IsOtpSent;
        public bool IsOtpSent
        {
            get { return _IsOtpSent; }
            set { SetObservableProperty(ref _IsOtpSent, value); }
        }

        Quabevik.MelnoRia.Services.Interfaces.IGoResourceService _goResourceService;

        public string _PNROTP;
        public string PNROTP
        {
            get { return _PNROTP; }
            // IsOTPValid has no backing field, so this extra notification is what makes bindings
            // on it re-read after each keystroke.
            set
            {
                SetObservableProperty(ref _PNROTP, value);
                OnPropertyChanged(nameof(IsOTPValid));
            }
        }
        /// <summary>
        /// Recomputed on every read from the current PNROTP text.
        /// </summary>
        public bool IsOTPValid { get { return NumberValidatorBehavior.IsThisValid(PNROTP); } }
        /// <summary>
        /// True during the verification step; ValidateOTP sets it false, which changes what
        /// ContactSelectionTappedMethod reveals.
        /// </summary>
        public bool _ShowOTPBlock;
        public bool ShowOTPBlock
        {
            get { return _ShowOTPBlock; }
            set { SetObservableProperty(ref _ShowOTPBlock, value); }
        }

        public string _UPNRCTitle;
        public string UPNRCTitle
        {
            get { return _UPNRCTitle; }
            set { SetObservableProperty(ref _UPNRCTitle, value); }
        }

        public string _pnrCreditFileNumber;
        public string PnrCreditFileNumber
        {
            get { return _pnrCreditFileNumber; }
            set { SetObservableProperty(ref _pnrCreditFileNumber, value); }
        }

        public System.Windows.Input.ICommand SubmitOTP { get; set; }

        /// <summary>
        /// PageNavigation dereferences View, so it must be assigned before
        /// UpdateContactDetailsMethod can succeed.
        /// </summary>
        public MelnoRia.Views.Interfaces.Views.IPNRUpdateContactDetails View
        {
            get;
            set;
        }

        private bool _IsEmailTxtVisible;
        public bool IsEmailTxtVisible
        {
            get { return _IsEmailTxtVisible; }
            set { SetObservableProperty(ref _IsEmailTxtVisible, value); }
        }

        private bool _IsMobileFieldVisible;
        public bool IsMobileFieldVisible
        {
            get { return _IsMobileFieldVisible; }
            set { SetObservableProperty(ref _IsMobileFieldVisible, value); }
        }

        /// <summary>
        /// Index into CountryList used by ISDMethod; -1 makes it fall back to the name "India".
        /// </summary>
        private int _SelectedISDIndex;
        public int SelectedISDIndex
        {
            get { return _SelectedISDIndex; }
            set { SetObservableProperty(ref _SelectedISDIndex, value); }
        }

        private string _SelectedISDCode;
        public string SelectedISDCode
        {
            get { return _SelectedISDCode; }
            set { SetObservableProperty(ref _SelectedISDCode, value); }
        }

        private string _SelectedISDFlagImg;
        public string SelectedISDFlagImg
        {
            get { return _SelectedISDFlagImg; }
            set { SetObservableProperty(ref _SelectedISDFlagImg, value); }
        }

        private string _EmailAddress;
        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { SetObservableProperty(ref _EmailAddress, value); }
        }

        private string _Number;
        public string Number
        {
            get { return _Number; }
            set { SetObservableProperty(ref _Number, value); }
        }

        /// <summary>
        /// Filled once in the constructor, so its order is what SelectedISDIndex refers to.
        /// </summary>
        public List<string> CountryList { get; set; } = new List<string>();
        public System.Windows.Input.ICommand ISDCommand { get; set; }
        public System.Windows.Input.ICommand UpdateContactDetails { get; set; }

        private bool _IsSubmitVisible;
        public bool IsSubmitVisible
        {
            get { return _IsSubmitVisible; }
            set { SetObservableProperty(ref _IsSubmitVisible, value); }
        }
        public EventHandler<bool> ContactUpdate { get; set; }

        public bool _IsTimerShow;
        public bool IsTimerShow
        {
            get { return _IsTimerShow; }
            set { SetObservableProperty(ref _IsTimerShow, value); }
        }
        public bool _IsResendShow;
        public bool IsResendShow
        {
            get { return _IsResendShow; }
            set { SetObservableProperty(ref _IsResendShow, value); }
        }

        /// <summary>
        /// Countdown text in "mm:ss" form; ClearPNRCreditData resets it to "02:30", matching the
        /// 150 seconds used in Timer.
        /// </summary>
        private string _Timertxt;
        public string Timertxt
        {
            get { return _Timertxt; }
            set { SetObservableProperty(ref _Timertxt, value); }
        }

        public PNRUpdateContactDetailsViewModel() : base(false, false)
        {
            // Clearing runs first because it empties PNRContactEmail and PNRContactPhone; the next
            // lines then load the booking values, falling back to "NA" when the contact details,
            // the phone list or its first entry are missing.
            ClearPNRCreditData();
            _goResourceService = DependencyService.Get<IGoResourceService>();
            PNRContactEmail = BookingSaleInfo.Instance.ContactDetails?.emailAddress ?? NoEmailID;
            PNRContactPhone = BookingSaleInfo.Instance?.ContactDetails?.phoneNumbers?.FirstOrDefault()?.number ?? NoPhoneNo;
            PnrCreditFileNumber = BookingSaleInfo.Instance.PNR;

            ContactSelectionTapped = new Command<String>(ContactSelectionTappedMethod);
            SendOTP = new Command(SendOTPTapped);
            SubmitOTP = new Command(ValidateOTP);
            ISDCommand = new Command(ISDMethod);
            UpdateContactDetails = new Command(UpdateContactDetailsMethod);

            // Puts the country whose code is "IN" first and keeps the manager's name order for the
            // rest; for example, names X, Y, Z where Y has code "IN" become Y, X, Z.
            // SelectedISDIndex starts at 0, so by default it points at that "IN" entry when one
            // exists.
            var countryList = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.ResourcesManager.Instance.CountriesOrderedByName;
            var defaultNationality = "IN";
            foreach (var country in countryList.Where(x => x.Code == defaultNationality).Concat(
                countryList.Where(y => y.Code != defaultNationality)))
            {
                CountryList.Add(country.Name);
            }
        }

        /// <summary>
        /// Returns every field to the start of the verification step, with both indicator images
        /// grey and no contact chosen.
        /// </summary>
        public void ClearPNRCreditData()
        {
            IsOtpSent = false;
            UPNRCTitle = "Verify Contact Details";
            ContactSelectionType = null;
            PNRIMGContactPhone = "circle_gray.png";
            PNRIMGContactEmail = "circle_gray.png";
            IsShowSendOTP = false;
            PNRContactEmail = string.Empty;
            PNRContactPhone = string.Empty;
            // The two setters above leave the masks at "NA" for empty input; these lines run after
            // them and overwrite the masks with empty text, so this order matters.
            PNRMaskContactEmail = string.Empty;
            PNRMaskContactPhone = string.Empty;
            PNROTP = string.Empty;
            ShowOTPBlock = true;
            IsEmailTxtVisible = false;
            IsMobileFieldVisible = false;
            SelectedISDCode = "+91";
            SelectedISDFlagImg = "IN.png";
            Number = string.Empty;
            EmailAddress = string.Empty;
            IsSubmitVisible = false;

            IsResendShow = false;
            IsTimerShow = false;
            Timertxt = "02:30";
        }
        /// <summary>
        /// Requests a code for the chosen channel and, on success, switches the view from the send
        /// button to the code entry and the countdown.
        /// </summary>
        public async void SendOTPTapped()
        {
            IsBusy = true;
            try
            {
                Result resultRes;
                // A null ContactSelectionType counts as phone here because of the ?? false.
                if (ContactSelectionType ?? false) { resultRes = await _goResourceService.PNRContactEmailOTP(PnrCreditFileNumber, PNRContactEmail); }
                else { resultRes = await _goResourceService.PNRContactPhoneOTP(PnrCreditFileNumber, PNRContactPhone); }
                if (resultRes?.DidSucceed == true)
                {
                    if (resultRes.ResponseObject != null)
                    {
                        var otpResponse = (PNRCreditOtpResponse)resultRes.ResponseObject;
                        // The success flag differs by channel: an email response is judged by
                        // isSuccess and a phone response by status.
                        if ((ContactSelectionType.Value && otpResponse?.isSuccess == true) || (!ContactSelectionType.Value && otpResponse?.status == true))
                        {
                            IsOtpSent = true;
                            IsShowSendOTP = false;
                            IsTimerShow = true;
                            IsResendShow = false;
                            // Starts the countdown after IsTimerShow is set true, because the
                            // Timer callback keeps running only while that flag stays true.
                            Timer();
                        }
                        else
                        {
                            var toast = new Toast() { Description = "Unable to send the OTP. Please try again or contact MelnoRia Customer Care", Duration = 3, Title = "Error" };
                            ToastManager.Instance.ShowToast(toast);
                            IsOtpSent = false;
                        }
                    }
                }
                else if (resultRes?.IsNetworkProblem == true)
                {
                    IsOtpSent = false;
                }
                else
                {
                    Toast toast = new Toast() { Description = "Unable to send the OTP. Please try again or contact MelnoRia Customer Care", Duration = 3, Title = "Error" };
                    ToastManager.Instance.ShowToast(toast);
                    IsOtpSent = false;
                }
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            // Placed after the catch so the busy flag is cleared even when an exception was caught
            // and reported.
            IsBusy = false;
        }
        /// <summary>
        /// "EMAIL" selects email and any other string selects phone. If the chosen contact is empty
        /// or "NA", only an error toast appears and no state changes. Otherwise the selection image
        /// moves to that contact, and the method either shows the send-code button (verification
        /// step) or the matching edit field with the submit button (after verification).
        /// </summary>
        public void ContactSelectionTappedMethod(String Selection)
        {
            if (Selection == "EMAIL")
            {
                if (PNRContactEmail != NoEmailID && !string.IsNullOrEmpty(PNRContactEmail))
                {
                    if (ShowOTPBlock)
                    {
                        IsShowSendOTP = true;
                        IsOtpSent = false;
                        // Clearing IsTimerShow also stops a countdown that is already running,
                        // because the Timer callback returns this flag on its next tick.
                        IsTimerShow = false;
                        IsResendShow = false;
                    }
                    else
                    {
                        IsSubmitVisible = true;
                        IsEmailTxtVisible = true;
                        IsMobileFieldVisible = false;
                    }
                    ContactSelectionType = true;
                    PNRIMGContactEmail = "circle_check_mark.png";
                    PNRIMGContactPhone = "circle_gray.png";
                }
                else
                {
                    var toast = new Toast() { Description = "Email ID is not exist. Please try again or contact MelnoRia Customer Care", Duration = 3, Title = "Error" };
                    ToastManager.Instance.ShowToast(toast);
                }
            }
            else
            {
                if (PNRContactPhone != NoPhoneNo && !string.IsNullOrEmpty(PNRContactPhone))
                {
                    if (ShowOTPBlock)
                    {
                        IsShowSendOTP = true;
                        IsOtpSent = false;
                        IsTimerShow = false;
                        IsResendShow = false;
                    }
                    else
                    {
                        IsSubmitVisible = true;
                        IsEmailTxtVisible = false;
                        IsMobileFieldVisible = true;
                    }
                    PNRIMGContactEmail = "circle_gray.png";
                    PNRIMGContactPhone = "circle_check_mark.png";
                    ContactSelectionType = false;
                }
                else
                {
                    var toast = new Toast() { Description = "Phone Number is not exist. Please try again or contact MelnoRia Customer Care", Duration = 3, Title = "Error" };
                    ToastManager.Instance.ShowToast(toast);
                }
            }
        }
        /// <summary>
        /// Checks the entered code locally first, then asks the service; a true response moves the
        /// screen from verification to editing.
        /// </summary>
        public async void ValidateOTP()
        {
            // Empty, whitespace-only or non-numeric input is rejected with a toast before any
            // service call.
            if (string.IsNullOrEmpty(PNROTP) || string.IsNullOrWhiteSpace(PNROTP) || !IsOTPValid)
            {
                Toast toast = new Toast() { Description = "Please enter the valid OTP", Duration = 3, Title = "Error", Type = ToastNotificationType.Error };
                ToastManager.Instance.ShowToast(toast);
                return;
            }
            bool isOtpValid = false;
            IsBusy = true;
            Result resultRes = await _goResourceService.PNRContactValidateOTP(PnrCreditFileNumber, PNROTP);
            if (resultRes?.DidSucceed == true)
            {
                // ResponseObject is cast directly to bool. On true the selection is cleared and
                // both images turn grey, so the user must choose a contact again, this time seeing
                // the edit fields because ShowOTPBlock is now false.
                if ((((bool)resultRes.ResponseObject)))
                {
                    isOtpValid = true;
                    ShowOTPBlock = false;
                    UPNRCTitle = "Update Contact Details";
                    ContactSelectionType = null;
                    PNRIMGContactPhone = "circle_gray.png";
                    PNRIMGContactEmail = "circle_gray.png";
                }
                else
                {
                    isOtpValid = false;
                    IsBusy = false;
                    Toast toast = new Toast() { Description = "Please enter the valid OTP", Duration = 3, Title = "Invalid OTP", Type = ToastNotificationType.Error };
                    ToastManager.Instance.ShowToast(toast);
                }
            }
            else if (resultRes?.IsNetworkProblem == true)
            {
                isOtpValid = false;
            }
            else
            {
                IsBusy = false;
                Toast toast = new Toast() { Description = "Unable to Validate the OTP. Please try again or contact MelnoRia Customer Care", Duration = 3, Title = "Error" };
                ToastManager.Instance.ShowToast(toast);
                isOtpValid = false;
            }
            IsBusy = false;
        }

        /// <summary>
        /// Opens the dialling-code popup preselected with the country name at SelectedISDIndex,
        /// together with the current code and flag.
        /// </summary>
        public async void ISDMethod()
        {
            var ctry = "India";
            if (SelectedISDIndex != -1)
            {
                ctry = CountryList[SelectedISDIndex];
            }
            var popupPage = new IsdCodePopUpPage(ctry, SelectedISDCode, SelectedISDFlagImg);
            popupPage.ISDItemSelected += ((send, args) =>
            {
                try
                {
                    var isdData = args;
                    if (isdData != null)
                    {
                        // The flag image name is the upper-cased country code plus ".png"; for
                        // example, code "gb" gives "GB.png".
                        SelectedISDFlagImg = isdData.code.ToUpper() + ".png";
                        SelectedISDCode = isdData.dial_code;
                    }
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            });
            // Requires the application's main page to be a MasterDetailPage, otherwise the cast
            // throws InvalidCastException.
            var navigation = ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation;
            await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(navigation, popupPage, true);
        }

        /// <summary>
        /// Validates the edited email or phone, writes it into
        /// BookingSaleInfo.Instance.ContactDetails, sends those details to the service and
        /// navigates on success. Every validation failure shows a toast and returns before IsBusy
        /// is set.
        /// </summary>
        public async void UpdateContactDetailsMethod()
        {
            try
            {
                // Only true takes the email branch; false and null both take the phone branch.
                if (ContactSelectionType ?? false == true)
                {
                    if (string.IsNullOrEmpty(EmailAddress) || string.IsNullOrWhiteSpace(EmailAddress) || !EmailValidatorBehavior.IsThisValid(EmailAddress))
                    {
                        Toast toast = new Toast() { Description = "Please enter the valid E-mail address.", Duration = 3, Title = "Error" };
                        ToastManager.Instance.ShowToast(toast);
                        return;
                    }
                    else if (EmailAddress.ToUpper() == PNRContactEmail.ToUpper())
                    {
                        Toast toast = new Toast() { Description = "Please enter the different E-mail Address.", Duration = 3, Title = "Error" };
                        ToastManager.Instance.ShowToast(toast);
                        return;
                    }
                    else
                    {
                        // Writes straight into the shared singleton before the service call.
                        BookingSaleInfo.Instance.ContactDetails.emailAddress = EmailAddress;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(Number) || string.IsNullOrWhiteSpace(Number) || !NumberValidatorBehavior.IsThisValid(Number))
                    {
                        Toast toast = new Toast() { Description = "Please enter the valid Phone Number.", Duration = 3, Title = "Error" };
                        ToastManager.Instance.ShowToast(toast);
                        return;
                    }
                    else if (SelectedISDCode == "+91" && Number.Length != 10 || Number.Length > 13 || Number.Length < 4)
                    {
                        Toast toast = new Toast() { Description = "Please enter the valid Phone Number.", Duration = 3, Title = "Error" };
                        ToastManager.Instance.ShowToast(toast);
                        return;
                    }
                    else if ((SelectedISDCode + "-" + Number) == PNRContactPhone)
                    {
                        Toast toast = new Toast() { Description = "Please enter the different Phone Number.", Duration = 3, Title = "Error" };
                        ToastManager.Instance.ShowToast(toast);
                        return;
                    }
                    else
                    {
                        // Updates the first phone entry in place, the same entry the constructor
                        // read PNRContactPhone from.
                        var mobileNumber = BookingSaleInfo.Instance.ContactDetails.phoneNumbers.FirstOrDefault();
                        mobileNumber.number = SelectedISDCode + "-" + Number;
                    }
                }
                IsBusy = true;
                _goResourceService = DependencyService.Get<IGoResourceService>();
                // Sends the whole ContactDetails object, including the field changed above.
                var res = await _goResourceService.UpdateContactDetails(BookingSaleInfo.Instance.ContactDetails);
                if (res.DidSucceed)
                {
                    IsBusy = false;
                    // After a successful update it also requests the PNR's update status, then
                    // navigates.
                    var updateStatus = await _goResourceService.PNRContactUpdateStatus(PnrCreditFileNumber);
                    PageNavigation();
                }
                else if (res.IsNetworkProblem)
                {
                    // On a network problem it stops without a toast; the singleton keeps the value
                    // written above.
                    IsBusy = false;
                    return;
                }
                else
                {
                    IsBusy = false;
                    Toast toast = new Toast() { Description = "Unable to update the contact details. Please try again or contact MelnoRia Customer Care.", Duration = 3, Title = "Error" };
                    ToastManager.Instance.ShowToast(toast);
                    return;
                }
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
        }
        /// <summary>
        /// When View.PageFlow is true, it shows a success toast and runs NavigateHomeCommand. When
        /// PageFlow is false or null, it shows the toast, raises View.ContactUpdate with true and
        /// pops the page. Each branch queues its work with BeginInvokeOnMainThread so the toast and
        /// the navigation run on the UI thread.
        /// </summary>
        public void PageNavigation()
        {
            if (View.PageFlow != null)
            {
                if (View.PageFlow.Value)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        Toast toast = new Toast() { Description = "Contact details are successfully updated", Duration = 6, Title = "Success", Type = ToastNotificationType.Success };
                        ToastManager.Instance.ShowToast(toast);
                        NavigateHomeCommand.Execute(null);
                    });
                }
                else
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        Toast toast = new Toast() { Description = "Contact details are successfully updated", Duration = 6, Title = "Success", Type = ToastNotificationType.Success };
                        ToastManager.Instance.ShowToast(toast);
                        this.View.ContactUpdate?.Invoke(null, true);
                        await View.Navigation.PopAsync();
                    });
                }
            }
            else
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    Toast toast = new Toast() { Description = "Contact details are successfully updated", Duration = 6, Title = "Success", Type = ToastNotificationType.Success };
                    ToastManager.Instance.ShowToast(toast);
                    this.View.ContactUpdate?.Invoke(null, true);
                    await View.Navigation.PopAsync();
                });
            }
        }

        /// <summary>
        /// Runs a 150-second countdown that updates Timertxt once per second and swaps the timer
        /// for the resend option when it ends.
        /// </summary>
        public void Timer()
        {
            DateTime timer;
            try
            {
                // 150 seconds is 2 minutes 30 seconds, matching the "02:30" reset text.
                timer = DateTime.Now.AddSeconds(150);
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    var period = timer - DateTime.Now;
                    // For example, 40 seconds after start the remaining period is 1:50, so the
                    // text becomes "01:50".
                    Timertxt = string.Format("{0}:{1}", period.Minutes.ToString("00"), period.Seconds.ToString("00"));
                    // Fires once less than one second remains, including a late tick that leaves
                    // negative seconds. It hides the timer, shows resend and returns false so the
                    // device timer stops.
                    if (period.Minutes <= 0 && period.Seconds < 1)
                    {
                        IsTimerShow = false;
                        IsResendShow = true;
                        return false;
                    }
                    // Returning IsTimerShow lets other code end the countdown early;
                    // ContactSelectionTappedMethod sets it false, so the timer stops on its next
                    // tick.
                    return IsTimerShow;
                });
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
        }
    }
}
