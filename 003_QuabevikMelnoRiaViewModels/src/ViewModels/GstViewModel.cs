/*
 * Holds the GST details a passenger can add to a booking (number, company name and email),
 * validates them and submits them to the booking as a contact. A PropertyChanged hook links the
 * GST checkbox to ShowGstPopup and IsGstFocused. ValidateGst either reports the first invalid
 * field or, when GST is not checked, asks the user whether they have GST. PassengerGstSubmit posts
 * the contact, and on success marks the details submitted so later validation skips the field
 * checks, notifies the price summary and reloads the booking.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using PhoneNumber = MelnoRia.Services.DllCode.MobileServices.DotRezApi.PhoneNumber;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// GST detail page view model
    /// </summary>
    public class GstViewModel : BaseViewModel
    {
        #region Members
        /// <summary>
        /// Matched case-insensitively with a 250 ms timeout. ValidateGst tests for an empty email
        /// first, so this pattern is only reached with text.
        /// </summary>
        const string emailRegex = @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";

        private string _gstCompanyEmail;
        private string _gstCompanyName;
        private string _gstContactType;
        private string _gstNumber;
        private bool _isGstChecked;
        private bool _isGstFocused;
        private bool _isGstSubmitted;
        #endregion
        #region Constructor
        public GstViewModel()
            : base(false)
        {
            // Checking GST hides the yes/no prompt in ValidateGst and focuses the GST input;
            // unchecking brings the prompt back.
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IsGstChecked))
                {
                    ShowGstPopup = !IsGstChecked;
                    IsGstFocused = IsGstChecked;
                }
            };
        }
        #endregion
        #region PublicProperties
        public bool IsGstSubmitted
        {
            get => _isGstSubmitted;
            set => SetObservableProperty(ref _isGstSubmitted, value);
        }
        public bool IsGSTNumberComplete
        {
            get
            {
                // Fifteen characters: two digits, five capital letters, four digits, one capital
                // letter, then three from [A-Z|0-9]. "27ABCDE1234F1Z5" matches, and the same text
                // in lower case does not. A new Regex is built on each read.
                const string pattern = @"^\d{2}[A-Z]{5}\d{4}[A-Z]{1}[A-Z|0-9]{3}$";
                Regex re = new Regex(pattern);
                return (!string.IsNullOrEmpty(GSTNumber) && re.Match(GSTNumber).Success);
            }
        }
        public bool IsGSTNumberStateValid
        {
            get
            {
                if (IsGSTNumberComplete)
                {
                    // The first two digits are the state id. For "27ABCDE1234F1Z5" the id is 27,
                    // which passes only if it lies between GstMinStateCode and GstMaxStateCode
                    // from the app resources, inclusive. The id 97 is accepted regardless of those
                    // bounds.
                    int.TryParse(GSTNumber.Substring(0, 2), out int stateid);
                    var minValue = (int)Application.Current.Resources["GstMinStateCode"];
                    var maxValue = (int)Application.Current.Resources["GstMaxStateCode"];
                    if (stateid == 97)
                        return true;
                    return (stateid >= minValue && stateid <= maxValue);
                }
                return false;
            }
        }
        public bool IsGSTCompanyNameComplete
        {
            get { return !string.IsNullOrEmpty(GSTName); }
        }
        public bool IsGSTCompanyEmailComplete
        {
            get { return !string.IsNullOrEmpty(GSTEmail); }
        }
        public bool IsGSTCompanyEmailValid
        {
            get { return Regex.IsMatch(GSTEmail, emailRegex, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250)); }
        }
        public static bool IsGstEnabled
        {
            // Defaults to true when the app resources have no IsGstEnabled entry.
            get => (Application.Current.Resources.ContainsKey("IsGstEnabled") ? (bool)Application.Current.Resources["IsGstEnabled"] : true);
        }

        public bool IsGstFocused
        {
            get => _isGstFocused;
            set => SetObservableProperty(ref _isGstFocused, value);
        }

        public bool IsGstChecked
        {
            get => _isGstChecked;
            set => SetObservableProperty(ref _isGstChecked, value);
        }

        public string GSTNumber
        {
            get => _gstNumber;
            set => SetObservableProperty(ref _gstNumber, value);
        }

        public string GSTName
        {
            get => _gstCompanyName;
            set => SetObservableProperty(ref _gstCompanyName, value);
        }

        public string GSTEmail
        {
            get => _gstCompanyEmail;
            set => SetObservableProperty(ref _gstCompanyEmail, value);
        }
        public string GSTContactType
        {
            get => _gstContactType;
            set => SetObservableProperty(ref _gstContactType, value);
        }
        /// <summary>
        /// Plain property without change notification; the IsGstChecked hook keeps it equal to the
        /// opposite of the checkbox.
        /// </summary>
        public bool ShowGstPopup { get; set; } = true;
        #endregion
        #region Public Methods
        /// <summary>
        /// When GST is checked and not yet submitted, fields are checked in the order email,
        /// company name, number format, state id, and the first failure returns its localized
        /// message keyed by the property name. If the prompt is due and the user answers Yes, GST
        /// becomes checked, which turns the prompt off through the hook. A failed result with no
        /// message then tells the caller to stop. No, or no prompt, returns success.
        /// </summary>
        public async Task<Result> ValidateGst()
        {
            IResources resources = DependencyService.Get<IResources>(DependencyFetchTarget.GlobalInstance);
            if (IsGstChecked)
            {
                if (!IsGstSubmitted)
                {
                    if (!IsGSTCompanyEmailComplete || !IsGSTCompanyEmailValid)
                        return new Result { DidSucceed = false, ErrorMessage = resources.GetString("IsGSTCompanyEmailComplete") };
                    else if (!IsGSTCompanyNameComplete)
                        return new Result { DidSucceed = false, ErrorMessage = resources.GetString("IsGSTCompanyNameComplete") };
                    else if (!IsGSTNumberComplete)
                        return new Result { DidSucceed = false, ErrorMessage = resources.GetString("IsGSTNumberComplete") };
                    else if (!IsGSTNumberStateValid)
                        return new Result { DidSucceed = false, ErrorMessage = resources.GetString("IsGSTNumberStateValid") };
                }
            }
            if (ShowGstPopup)
            {
                // The busy state is cleared before the prompt waits for the user.
                IsBusy = false;
                if (await Application.Current.MainPage.DisplayAlert(resources.GetString("Notification"), resources.GetString("GotGST"), resources.GetString("Yes"),
                                   resources.GetString("No")))
                {
                    IsGstChecked = true;
                    return new Result { DidSucceed = false, ErrorMessage = null };
                }
            }
            return new Result { DidSucceed = true };
        }
        public async Task<Result> PassengerGstSubmit()
        {
            // Keeps the caller's busy state so it can be restored afterwards, also on an
            // exception.
            var state = IsBusy; IsBusy = true;
            try
            {
                // The GST details go into a contact of type "G". The company name is also used as
                // first and last name, with a fixed title and home phone number.
                Contact contact = new Contact()
                {
                    CompanyName = GSTName,
                    EmailAddress = GSTEmail,
                    CustomerNumber = GSTNumber,
                    ContactTypeCode = "G",
                    Name = new global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Name()
                    {
                        First = GSTName,
                        Last = GSTName,
                        Title = "MR"
                    },
                    PhoneNumbers = new System.Collections.Generic.List<PhoneNumber>()
                    {
                        new PhoneNumber()
                        {
                            Type = "Home",
                            Number = "0000000000"
                        }
                    }
                };
                var response = await ((ApiService)GoMobileApiService.Instance).ApiNskV1BookingContactsPostWithHttpMessagesAsync(contact);
                // Only a success status marks the details submitted; any other status returns the
                // failed response and leaves the flags unchanged.
                if (response?.Response?.IsSuccessStatusCode == true)
                {
                    IsGstSubmitted = true;
                    MessagingCenterWrapper.SendOnMainThread(this, Constants.Topics.PRICESUMMARY);
                    // The price summary topic is published before the booking state is reloaded.
                    await BookingService.Instance.RetrieveInStateBooking();
                }
                IsBusy = state;
                return new Result { DidSucceed = response.Response.IsSuccessStatusCode, ResponseObject = response.Response };
            }
            catch (Exception ex)
            {
                IsBusy = state;
                GoAppCenter.Instance.SendException(ex);
                // Any exception becomes a failed result with the generic error text, after the
                // busy state is restored.
                return new Result { DidSucceed = false, ErrorCode = AppResources.Error, Severity = AppResources.Error, OriginalMessage = AppResources.GenericErrorMessage, ErrorMessage = AppResources.GenericErrorMessage };
            }
        }
        #endregion
    }
}
