/*
 * Drives a check-in popup where the user confirms or updates the email and mobile number,
 * including the dialing code. InitializeIsdPicker runs first: it loads the dialing codes, keeps
 * the mobile entry, splits the stored number from the shared ContactDetailsForPopup into code and
 * local part, and subscribes to picks from the ISD code popup. UpdateBtnEvent then prefixes the
 * payload's number with the code and validates the email and the mobile entry. If both pass, it
 * sends the update through IGoResourceService and, on success, closes the popup and reloads the
 * contact details. Validation failures and service errors show up through Message and
 * HasAnyWarning.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class CheckInPopupMessageViewModel : BaseViewModel, ICheckInPopupMessageViewModel
    {
        public string ContactNumber { get => _contactNumber; set => SetObservableProperty(ref _contactNumber, value); }

        public string EmailAddress { get => _emailAddress; set => SetObservableProperty(ref _emailAddress, value); }

        public bool _isConfirmClicked;

        public bool HasAnyWarning { get => _hasAnyWarning; set => SetObservableProperty(ref _hasAnyWarning, value); }

        public ICheckInPopupMessagePage View { get; set; }

        public string Message { get => _message; set => SetObservableProperty(ref _message, value); }

        public virtual string ISDCode
        {
            get { return _isdcode; }
            set
            {
                this.SetObservableProperty(ref _isdcode, value);
            }
        }

        public virtual int SelectedISDIndex
        {
            get { return _selectedisdIndex; }
            set { this.SetObservableProperty(ref _selectedisdIndex, value); }
        }
        public List<ISDCode> ISDCODES
        {
            get { return _isds; }
            set
            {
                this.SetObservableProperty(ref _isds, value);
            }
        }

        public ICustomEntry MobileLabel
        {
            get => _mobileLabel;
            set => SetObservableProperty(ref _mobileLabel, value);
        }

        public ICustomPicker ISDPickers
        {
            get => _iSDPickers;
            set => SetObservableProperty(ref _iSDPickers, value);
        }

        public bool IsChanged { get => _isChanged; set => SetObservableProperty(ref _isChanged, value); }

        public string SelCountryFlagImage
        {
            get => _selCountryFlagImage;
            set => SetObservableProperty(ref _selCountryFlagImage, value);
        }

        public string SelectedDialCode { get => _selDialCode; set => SetObservableProperty(ref _selDialCode, value); }

        /// <summary>
        /// Used when the dialing code is 91 and requires exactly ten digits: 9876543210 matches,
        /// 987654321 does not.
        /// </summary>
        private string _phoneNumberRegex = @"^\d{10,10}$";

        /// <summary>
        /// Used for every other dialing code and allows four to thirteen digits, with nothing else.
        /// </summary>
        private string _intlPhoneNumberRegex = @"^\d{4,13}$";
        public string SelectedMobileNumber { get => _selectedmobileNumber; set => SetObservableProperty(ref _selectedmobileNumber, value); }
        /// <summary>
        /// Cleared while the code popup is being pushed, so a second tap during that push does not
        /// open another popup.
        /// </summary>
        public bool isdCodeTap = true;

        public ISDCode SelectedISDCode { get; set; }

        public string SelectedCountry { get; set; }

        public virtual ICommand CheckInPopISDClicked { get; private set; }

        public CheckInPopupMessageViewModel() : base(false)
        {
        }

        public void Init()
        {
        }

        /// <summary>
        /// Expects the stored number as code, hyphen, local part. Without a hyphen it drops the
        /// first two characters of the whole number. A missing number throws inside the try and is
        /// reported to GoAppCenter.
        /// </summary>
        void GetDetails()
        {
            try
            {
                var num = ContactDetailsForPopup.Instance.phoneNumbers
                   ?.FirstOrDefault()?.number?.Split('-');
                MobileLabel.Text = num.Count() > 1 ? num[1] : num[0].Substring(2);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// ISDCODES has to be loaded before the flag and country lookups below. MobileLabel stored
        /// here is what UpdateBtnEvent later reads for the entered number.
        /// </summary>
        public virtual void InitializeIsdPicker(ICustomEntry mobileLabel)
        {
            try
            {
                ISDCODES = GoResourceManager.GoInstance.ISDCodes;
                MobileLabel = mobileLabel;
                IsChanged = true;
                var mobileNum = ContactDetailsForPopup.Instance.phoneNumbers?.FirstOrDefault()?.number?.Split('-');
                // Example: a stored 91-9876543210 splits into 91 and 9876543210, and the code
                // becomes +91. A number without a hyphen is kept whole and the code defaults to
                // +91.
                if (mobileNum != null && mobileNum.Count() > 1)
                {
                    mobileNum[0] = mobileNum[0].Contains("+") ? mobileNum[0] : "+" + mobileNum[0];
                    SelectedMobileNumber = mobileNum[1];
                    ISDCode = mobileNum[0];
                }
                else
                {
                    SelectedMobileNumber = ContactDetailsForPopup.Instance.phoneNumbers?.FirstOrDefault()?.number;
                    ISDCode = "+91";
                }
                SelectedDialCode = ISDCode;
                ISDCode = ISDCode;
                // Flag and country come from the first entry whose dial_code equals the selected
                // code; with no match, both become empty strings.
                SelCountryFlagImage = ISDCODES.Where(e => e.dial_code == SelectedDialCode).FirstOrDefault()?.code?.ToString() ?? "";
                SelectedCountry = ISDCODES.Where(e => e.dial_code == SelectedDialCode).FirstOrDefault()?.name?.ToString() ?? "";
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                // Each pick from the code popup updates the code, dial code, country and flag
                // image. The code DO maps to DOFLAG.png; every other country code maps to its
                // upper-case form plus .png, e.g. in becomes IN.png.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                {
                    IsChanged = true;
                    SelectedISDCode = arg;
                    SelectedDialCode = arg.dial_code;
                    ISDCode = arg.dial_code;
                    SelectedCountry = arg.name;
                    if (arg.code.ToUpper() == "DO")
                    {
                        SelCountryFlagImage = "DOFLAG.png";
                    }
                    else
                    {
                        SelCountryFlagImage = arg.code.ToUpper() + ".png";
                    }
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }
        /// <summary>
        /// The popup opens with the current country, code and flag. isdCodeTap is set back only
        /// after the push completes.
        /// </summary>
        public async void OnIsdCodeClicked()
        {
            if (isdCodeTap)
            {
                isdCodeTap = false;

                var page = new IsdCodePopUpPage(SelectedCountry, SelectedDialCode, SelCountryFlagImage);
                await ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PushPopupAsync(page);

                isdCodeTap = true;
            }
        }

        /// <summary>
        /// Adds each non-empty dial code to the picker in list order. A failure on one item is
        /// reported and the loop moves on to the next.
        /// </summary>
        protected virtual void loadisdCodePickerItems(ICustomPicker isdPicker)
        {
            foreach (var item in ISDCODES)
            {
                try
                {
                    if (!string.IsNullOrEmpty(item.dial_code))
                    {
                        isdPicker.Items.Add(item?.dial_code);
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

            }
        }

        /// <summary>
        /// The payload number is rewritten to code-hyphen-number before validation, so a rejected
        /// attempt leaves the prefixed number in the payload. Example: code +91 and number
        /// 9876543210 become +91-9876543210. The email comes from the shared ContactDetailsForPopup
        /// instance, not from the payload. The number being checked comes from MobileLabel.Text, so
        /// InitializeIsdPicker must already have set MobileLabel.
        /// </summary>
        public async void UpdateBtnEvent(ContactDetailsForPopup payload)
        {
            if (payload?.phoneNumbers?.Count > 0)
            {
                payload.phoneNumbers.FirstOrDefault().number = ISDCode + "-" + payload.phoneNumbers?.FirstOrDefault()?.number;
            }
            EmailAddress = ContactDetailsForPopup.Instance?.emailAddress;
            ContactNumber = MobileLabel.Text;
            // The && stops at a bad email, so the mobile check and its message run only after the
            // email passes.
            if (ValidateViewModel() && IsMobilePhoneValid)
            {
                IsBusy = true;
                try
                {
                    _goResourceService = DependencyService.Get<IGoResourceService>();
                    var response = await _goResourceService.UpdateContactDetails(payload);
                    // On success the popup closes, PopupOpened is cleared on the shared instance,
                    // and the contact details are fetched again.
                    if (response.DidSucceed)
                    {
                        try
                        {
                            await ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PopPopupAsync(true);
                            ContactDetailsForPopup.Instance.PopupOpened = false;
                            await _goResourceService.GetContactDetails();
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }

                    }
                    else
                    {
                        // A network failure shows the localized no-network text; any other failure
                        // shows a fixed generic message.
                        if (response.IsNetworkProblem)
                        {
                            Message = GoHelper.GetResourceString("ThereIsNoActiveNetwork");
                            HasAnyWarning = true;
                        }
                        else
                        {
                            Message = "Something went wrong. Please try after some time.";
                            HasAnyWarning = true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    IsBusy = false;
                }
                // IsBusy is cleared after both a completed call and a caught exception.
                IsBusy = false;
            }
        }


        /// <summary>
        /// Returns false and sets a required-field message for a null or empty email. Returns false
        /// and sets an invalid-email message when EmailValidatorBehavior rejects it. Otherwise
        /// returns true.
        /// </summary>
        public override bool ValidateViewModel()
        {
            
            if (string.IsNullOrEmpty(EmailAddress))
            {
                ValidateRequiredField();
                return false;
            }
            else if (!EmailValidatorBehavior.IsThisValid(EmailAddress))
            {
                ValidateValidField();
                return false;
            }

            return !string.IsNullOrEmpty(EmailAddress) && EmailValidatorBehavior.IsThisValid(EmailAddress);
        }

        public void ValidateRequiredField()
        {
            displayError("Email");
        }
        public void ValidateValidField()
        {
            displayInValidError("email");
        }

        /// <summary>
        /// Example: displayError("Email") sets Message to "Email field cannot be empty." and turns
        /// the warning on.
        /// </summary>
        public void displayError(string field)
        {
            Message = $"{field} field cannot be empty.";
            HasAnyWarning = true;
        }

        public void displayInValidError(string field)
        {
            Message = $"Please enter a valid {field}";
            HasAnyWarning = true;
        }

        public void CancelBtnEvent()
        {
            ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PopPopupAsync(true);
        }

        /// <summary>
        /// Any edit hides the current warning and marks the form as changed.
        /// </summary>
        public void TextChanged()
        {
            HasAnyWarning = false; IsChanged = true;
        }
        /// <summary>
        /// Reading this getter has side effects: every failed read sets Message and HasAnyWarning.
        /// The rule is picked by dropping the first character of ISDCode. So +91 uses the ten-digit
        /// rule, and any other code, such as +44, uses the four-to-thirteen-digit rule.
        /// </summary>
        public bool IsMobilePhoneValid
        {
            get
            {
                if (string.IsNullOrEmpty(ContactNumber))
                {
                    displayError("Mobile number");
                    return false;
                }
                if (ISDCode.Substring(1) == "91")
                {
                    if (!Regex.IsMatch(ContactNumber, _phoneNumberRegex))
                    {
                        displayInValidError("mobile number");
                        return false;
                    }
                    return true;
                }
                else
                {
                    if (!Regex.IsMatch(ContactNumber, _intlPhoneNumberRegex))
                    {
                        displayInValidError("mobile number");
                        return false;
                    }
                    return true;
                }
            }
        }
        public void IsdCodePickerTapped()
        {
            OnIsdCodeClicked();
        }

        /// <summary>
        /// ChangedCount counts every picker change, and IsChanged is set only from the second
        /// change onward, so the first selection event does not mark the form changed. A negative
        /// SelectedIndex leaves ISDCode unchanged.
        /// </summary>
        private void ISDCodeChangedEvent(object sender, EventArgs e)
        {
            ChangedCount = ChangedCount + 1;
            var picker = (Picker)sender;
            if (picker?.SelectedIndex >= 0)
            {
                ISDCode = picker.Items[picker.SelectedIndex];
            }
            if (ChangedCount > 1)
            {
                IsChanged = true;
            }
        }

        int ChangedCount;
        string _isdcode;
        List<ISDCode> _isds;
        ICustomEntry _mobileLabel;
        ICustomPicker _iSDPickers;
        bool _isChanged;
        string _selCountryFlagImage;
        string _selDialCode;
        string _selectedmobileNumber;
        private int _selectedisdIndex;
        public string _userName;
        private IGoResourceService _goResourceService;
        public string _contactNumber;
        public string _emailAddress;
        public bool _hasAnyWarning;
        public string _message;
        public string _title;
    }
}
