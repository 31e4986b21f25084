/*
 * Lets a signed-in member edit their profile, including a three-part emergency contact number and
 * its dial-code picker. The constructor builds the country list and starts loading the stored
 * emergency number from the backend. When that load finishes, it sets the dial-code picker
 * defaults and subscribes to the dial-code popup's selection message. Saving first checks the
 * required fields and the emergency number parts, then may update the email. Next it replaces the
 * stored emergency number, checks names and the title/gender pair, and saves the pending profile
 * through UserManager. The EmergencyISDCode, EmergencyAreaCode and EmergencyNumber fields are
 * shared by the loader, the picker handlers, the validators and the save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using Rg.Plugins.Popup.Extensions;
using Plugin.Toasts;
using Xamarin.Forms;
using PhoneNumber = Quabevik.MelnoRia.Services.PhoneNumber;
using Address = MelnoRia.Services.DllCode.MobileServices.Models.Address;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// Members used here but not declared here, such as FirstName, StrAddress, MemberTitle,
    /// ChangeCount and PopulatePendingProfileWithChanges, come from GoProfileDetailsViewModel. This
    /// class adds the emergency number, dial-code and gender handling and the save flow.
    /// </summary>
    public class EditProfileViewModel : GoProfileDetailsViewModel, IEditProfileViewModel
    {
        #region Private Members
        /// <summary>
        /// Starts as an empty string, not null. Until the loader or the popup fills it, the
        /// required-field check in ValidateViewModel fails on it.
        /// </summary>
        private string _emergencyIsdCode = "";
        /// <summary>
        /// The area code is the only optional part of the emergency number. Validation treats null
        /// as an empty string, and the regex allows zero digits.
        /// </summary>
        private string _emergencyAreaCode;
        private string _emergencyNumber;
        /// <summary>
        /// Backend key of the last stored type-2 phone entry. It is filled only by
        /// GetEmergencyNumber(true) and passed to deleteEmergencyNumber before a new number is
        /// stored.
        /// </summary>
        private string _emergencyNumberKey;
        /// <summary>
        /// Fetched again from DependencyService before each backend call that uses it, so it is
        /// never read before being assigned.
        /// </summary>
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Supplies the format strings for the emergency number warnings; each takes the length of
        /// the failing part as its argument.
        /// </summary>
        private readonly IResources _goResources;
        private string _goEmailAddress;
        /// <summary>
        /// Maps each country resource object to the Country type held in Countries.
        /// </summary>
        private readonly IClassMapping dataMap;
        #endregion

        #region Public Members
        /// <summary>
        /// Read only after a successful save, to pop the page, so the page must set it before the
        /// save command can finish.
        /// </summary>
        public virtual IEditProfilePage View { get; set; }
        #endregion

        #region Commands
        public ICommand TripSelected { get; private set; }
        /// <summary>
        /// Shows an info toast only; the email field itself is not made editable by this command.
        /// </summary>
        public ICommand TapCommand { get; private set; }
        /// <summary>
        /// Opens the dial-code popup through OnIsdCodeClicked.
        /// </summary>
        public ICommand IsdCodeCommand { get; private set; }

        #endregion





        // Using Regex
        private string _firstnameRegxeng = "^([ \u00c0-\u01ffa-zA-Z'\\-])+$";
        /// <summary>
        /// The subscriber part of the emergency number. Save joins it with the other two parts as
        /// ISD-area-number.
        /// </summary>
        public string EmergencyNumber
        {
            get
            {
                return _emergencyNumber;
            }
            set
            {
                SetObservableProperty(ref _emergencyNumber, value);
            }
        }

        public string EmergencyISDCode
        {
            get
            {
                return _emergencyIsdCode;
            }
            set
            {
                SetObservableProperty(ref _emergencyIsdCode, value);
            }
        }

        public string EmergencyAreaCode
        {
            get
            {
                return _emergencyAreaCode;
            }
            set
            {
                SetObservableProperty(ref _emergencyAreaCode, value);
            }
        }


        /// <summary>
        /// Assigned without change notification; only setEmergencyNumber reads it, so no binding
        /// depends on it.
        /// </summary>
        public string EmergencyNumberKey
        {
            get
            {
                return _emergencyNumberKey;
            }
            set
            {
                _emergencyNumberKey = value;
            }
        }

        /// <summary>
        /// Initialised from the first stored email in the constructor. On save it is compared with
        /// EmailAddress to decide whether the email is updated.
        /// </summary>
        public string GoEmailAddress
        {
            get
            {
                return _goEmailAddress;
            }
            set
            {
                SetObservableProperty(ref _goEmailAddress, value);
            }
        }

        /// <summary>
        /// Optional plus sign followed by one to four digits. For example "+91" and "1" match,
        /// while "+12345" and "91a" do not.
        /// </summary>
        private string _emergencyIsdNumberRegex = @"^(\+?\d{1,4})$";
        /// <summary>
        /// Zero to four digits, so an empty area code passes.
        /// </summary>
        private string _emergencyAreaNumberRegex = @"^\d{0,4}$";
        /// <summary>
        /// Four to thirteen digits with no separators. For example "12345678" matches, while "123"
        /// and "1234-5678" do not.
        /// </summary>
        private string _emergencyPhoneNumberRegex = @"^\d{4,13}$"; 


        /// <summary>
        /// Same pattern as the first-name one: one or more of A-Z, a-z, characters U+00C0 to
        /// U+01FF, space, apostrophe or hyphen. "Anne-Marie" matches; "J0hn" does not.
        /// </summary>
        private string _lastnameRegxeng = "^([ \u00c0-\u01ffa-zA-Z'\\-])+$";
        /// <summary>
        /// Any characters except newline, 2 to 25 of them. It limits length only and leaves the
        /// character set to the other pattern.
        /// </summary>
        private string _firstNameRegx = "^.{2,25}$";
        private string _lastNameRegx = "^.{2,25}$";
        /// <summary>
        /// False for null or empty. Otherwise it is true only when every character is in the
        /// allowed letter set; for example "O'Neil" is true.
        /// </summary>
        public bool IsFirstNameAlphValid 
        {
            get
            {
                if (String.IsNullOrEmpty(FirstName))
                {
                    return false;
                }
                else
                {
                    return System.Text.RegularExpressions.Regex.IsMatch(FirstName, _firstnameRegxeng);
                }

            }
        }
        public bool IsLastNameAlphValid
        {
            get
            {
                if (String.IsNullOrEmpty(LastName))
                {
                    return false;
                }
                else
                {
                    return System.Text.RegularExpressions.Regex.IsMatch(LastName, _lastnameRegxeng);
                }

            }
        }

        /// <summary>
        /// Length check only: "Al" is true, while "A" and a 26-character name are false.
        /// </summary>
        public bool IsFirstNameValid
        {
            get
            {
                if (String.IsNullOrEmpty(FirstName))
                {
                    return false;
                }
                else
                {
                    return System.Text.RegularExpressions.Regex.IsMatch(FirstName, _firstNameRegx);
                }

            }
        }

        public bool IsLastNameValid
        {
            get
            {
                if (String.IsNullOrEmpty(LastName))
                {
                    return false;
                }
                else
                {
                    return System.Text.RegularExpressions.Regex.IsMatch(LastName, _lastNameRegx);
                }

            }
        }

        /// <summary>
        /// -1 is the picker's "no selection" index, so the gender picker starts empty.
        /// </summary>
        private int _selectedGenderIndex = -1;

        /// <summary>
        /// Bound to the gender picker's SelectedIndex in GenderPickerInit. Setting it there also
        /// selects the stored gender.
        /// </summary>
        public virtual int SelectedGenderIndex
        {
            get { return _selectedGenderIndex; }
            set
            {
                SetObservableProperty(ref _selectedGenderIndex, value);

            }
        }

        private string _gender;

        /// <summary>
        /// Holds the selected picker item text, or an empty string when nothing is selected. Save
        /// and the title check both read this text, not the Gender property.
        /// </summary>
        public string EditGender
        {
            get { return _gender; }
            set
            {
                SetObservableProperty(ref _gender, value);
            }
        }
        /// <summary>
        /// MR and MSTR reject "Female", and MS, MRS and MISS reject "Male". Any other title, or an
        /// empty gender, passes. Example: MemberTitle "MRS" with EditGender "Male" gives false, and
        /// "MRS" with "" gives true.
        /// </summary>
        public bool IsTitleGenderValid
        {
            get
            {
                if (MemberTitle == "MR" || MemberTitle == "MSTR")
                {
                    if (EditGender == "Female")
                        return false;
                    else
                        return true;
                }
                else if (MemberTitle == "MS" || MemberTitle == "MRS" || MemberTitle == "MISS")
                {
                    if (EditGender == "Male")
                        return false;
                    else
                        return true;
                }
                else
                    return true;
            }
        }

        private string _selCountryFlagImage;
        /// <summary>
        /// Image file name for the chosen dial-code country, set by the picker defaults and the
        /// popup message.
        /// </summary>
        public string SelectedCountryFlagImage
        {
            get
            {
                return _selCountryFlagImage;
            }
            set
            {
                SetObservableProperty(ref _selCountryFlagImage, value);
            }
        }

        private string _selDialCode;
        /// <summary>
        /// The dial code shown on the picker, such as "+91". It is passed to the popup when it
        /// opens.
        /// </summary>
        public string SelectedDialCode
        {
            get
            {
                return _selDialCode;
            }
            set
            {
                SetObservableProperty(ref _selDialCode, value);
            }
        }
        /// <summary>
        /// Set only by the popup selection message; nothing else in this class reads it.
        /// </summary>
        public ISDCode SelectedISDCode { get; set; }

        public string SelectedCountry { get; set; }
        #region Changeable Values
        /// <summary>
        /// Returns the saved profile's gender whenever the profile chain is present, falling back
        /// to the base value. Picker edits go to EditGender and never change this property.
        /// </summary>
        public override Gender Gender
        {
            get
            {
                return UserManager.Instance?.Profile?.Person?.Gender ?? base.Gender;

            }
        }
        #endregion
        /// <summary>
        /// After the base setup, when an adult ("ADT") passenger type exists, dates of birth are
        /// limited to ages 18 to MaximumAge. With MaximumAge 99, MaxDOB is today minus 18 years and
        /// MinDOB is today minus 99 years. Without that type the base limits stay.
        /// </summary>
        public override void PageInit(ICustomPicker countryPicker, ICustomPicker titlePicker, StackLayout rootStack)
        {
            base.PageInit(countryPicker, titlePicker, rootStack);

            PaxType adultPaxType = ResourcesManager.Instance.PassengerTypes?.FirstOrDefault(arg => arg.TypeCode == "ADT");
            if (adultPaxType != null)
            {
                MaxDOB = DateTime.Now.AddYears(-18);
                MinDOB = DateTime.Now.AddYears(-adultPaxType.MaximumAge);
            }
        }

        #region Constructor
        public EditProfileViewModel()
        {
            // Resolved here so that the warning strings are ready before any validation runs.
            _goResources =
                DependencyService.Get<IResources>();

            dataMap = DependencyService.Get<IClassMapping>();
            #region Command
            // Runs the whole save flow; as an async void method, the command does not wait for it.
            SaveMemberProfileCommand = new Command(saveMemberChangesDetails);
            TapCommand = new Command((() => TapCommandMethod()));
            IsdCodeCommand = new Command((() => OnIsdCodeClicked()));
            #endregion

            // Null when the user has no stored email addresses; the required check then fails
            // until the field is filled.
            GoEmailAddress = GoResourceManager.GoInstance.UserDetails.emailAddresses.FirstOrDefault()?.email;

            #region DataBinding
            Countries = new List<Country>();
            var countries = ResourcesManager.Instance.CountriesOrderedByName;
            // The country with this code is placed first in Countries and selected by default.
            string defaultNationality = "IN";

            // Puts the matching country ahead of the rest, which keep their name order. For
            // example, the list Afghanistan, ..., India, ... becomes India, Afghanistan, ....
            foreach (var countryRoot in countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality)))
            {
                if (countryRoot.Code == defaultNationality)
                {
                    // Count is taken before the add, so it is the index the default country gets:
                    // 0 when it exists. With no match, SelectedCountryIndex keeps its earlier
                    // value.
                    SelectedCountryIndex = Countries.Count;
                }

                Countries.Add(dataMap.Map<Country>(countryRoot));
            }
            #endregion

            // The stored emergency number must be loaded before the dial-code picker defaults are
            // set, because SetDefaultISDCodePickerValues reads EmergencyISDCode; they are set on the
            // main thread once that backend call finishes, and the constructor does not wait for it.
            GetEmergencyNumber().ContinueWith(_ => Device.BeginInvokeOnMainThread(() => SetDefaultISDCodePickerValues(EmergencyISDCode)));
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Items are cleared first, so calling this again does not duplicate them.
        /// </summary>
        public void GenderPickerInit(ICustomPicker genderPicker)
        {
            genderPicker.Items.Clear();
            loadGenderPickerItems(genderPicker);

            ((Picker)genderPicker).SetBinding(Picker.SelectedIndexProperty, "SelectedGenderIndex", BindingMode.Default);
            ((Picker)genderPicker).SelectedIndexChanged += (sender, e) =>
            {
                // The handler turns the selected index into its item text, so EditGender always
                // matches one of the loaded items or is empty.
                var picker = (Picker)sender;
                // The index is -1 after the items are cleared or when nothing matches, and that
                // case clears EditGender.
                if (picker.SelectedIndex >= 0)
                {
                    string gender = picker.Items[picker.SelectedIndex];
                    EditGender = gender;
                }
                else
                {
                    EditGender = string.Empty;
                }
            };
            // If the profile gender text is not one of the picker items, the index is -1, which
            // leaves no selection. It is set after the handler is attached, so the stored gender
            // also fills EditGender, which the save reads.
            SelectedGenderIndex = genderPicker.Items.IndexOf(Gender.ToString());
        }

        /// <summary>
        /// The order of these items sets the picker indexes, and Gender.ToString() must equal one
        /// of them for the stored gender to be selected.
        /// </summary>
        protected virtual void loadGenderPickerItems(ICustomPicker genderPicker)
        {
            genderPicker.Items.Add("Male");
            genderPicker.Items.Add("Female");
        }

        #endregion

        #region Save Commands
        public ICommand SaveMemberProfileCommand { get; private set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// When any required field is empty or the emergency number fails its format, both toast
        /// helpers run and the method returns false. Reaching the final return means every field
        /// was non-empty, so that expression yields true.
        /// </summary>
        public override bool ValidateViewModel()
        {
            if (string.IsNullOrEmpty(GoEmailAddress) || string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName) ||
                string.IsNullOrEmpty(PhoneNumber) || string.IsNullOrEmpty(StrAddress) || string.IsNullOrEmpty(City) ||
                string.IsNullOrEmpty(PostalCode) || string.IsNullOrEmpty(BillingCountry) || string.IsNullOrEmpty(EmergencyNumber) || string.IsNullOrEmpty(EmergencyISDCode) || !IsEmergencyPhoneNumberValid())
            {
                // Shows at most one toast, for the first empty field in its fixed order.
                ValidateRequiredField();

                // Runs even when the failure came from another field. A null emergency part makes
                // Regex.IsMatch throw there, and its catch reports the exception instead of
                // showing a toast.
                EmenrgencyPhoneNumbersErrors();
                return false;
            }
            return !string.IsNullOrEmpty(GoEmailAddress) && !string.IsNullOrEmpty(FirstName) &&
                   !string.IsNullOrEmpty(LastName) &&
                   !string.IsNullOrEmpty(StrAddress) && !string.IsNullOrEmpty(PhoneNumber) &&
                   !string.IsNullOrEmpty(City) && !string.IsNullOrEmpty(PostalCode) &&
                   !string.IsNullOrEmpty(BillingCountry) && !string.IsNullOrEmpty(EmergencyNumber) && !string.IsNullOrEmpty(EmergencyISDCode);
        }

        /// <summary>
        /// Fields are checked in the order email, names, address, city, postal code, country, then
        /// the emergency parts. Each branch returns after its toast, so later empty fields are not
        /// reported.
        /// </summary>
        public void ValidateRequiredField()
        {
            if (string.IsNullOrEmpty(GoEmailAddress))
            {
                displayError("Email ID");
                return;
            }

            if (string.IsNullOrEmpty(FirstName))
            {
                displayError("First name");
                return;
            }

            if (string.IsNullOrEmpty(LastName))
            {
                displayError("Last name");
                return;
            }

            if (string.IsNullOrEmpty(StrAddress))
            {
                displayError("Address");
                return;
            }

            if (string.IsNullOrEmpty(City))
            {
                displayError("City");
                return;
            }

            if (string.IsNullOrEmpty(PostalCode))
            {
                displayError("Postal Code");
                return;
            }

            if (string.IsNullOrEmpty(BillingCountry))
            {
                displayError("Country");
                return;
            }
            
            if(string.IsNullOrEmpty(EmergencyISDCode)) { displayError("Emergency ISDCode"); return; }
            if(string.IsNullOrEmpty(EmergencyISDCode)) { displayError("Emergency AreaCode"); return; }
            if (string.IsNullOrEmpty(EmergencyNumber)) { displayError("Emergency Number"); return; }
            
        }

        /// <summary>
        /// Expects EmergencyISDCode and EmergencyNumber to be non-null; ValidateViewModel calls
        /// this only after its empty checks pass. Example: "+91", "22" and "12345678" give 3+2+8 =
        /// 13 characters, under 20, so true. "+1234", "1234" and "1234567890123" give 22, so false
        /// even though each part matches its pattern.
        /// </summary>
        private bool IsEmergencyPhoneNumberValid()
        {
            // The plus sign in the ISD code counts toward the 20-character limit.
            int totalPhonedigitlength = EmergencyISDCode.Length+(EmergencyAreaCode ?? "").Length + EmergencyNumber.Length;
            if (System.Text.RegularExpressions.Regex.IsMatch(EmergencyISDCode, _emergencyIsdNumberRegex))
            {
                if(System.Text.RegularExpressions.Regex.IsMatch((EmergencyAreaCode ?? ""),_emergencyAreaNumberRegex)){
                    if(System.Text.RegularExpressions.Regex.IsMatch(EmergencyNumber,_emergencyPhoneNumberRegex) && totalPhonedigitlength<20   )
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reports only the first failing part, in the order ISD code, area code, number, total
        /// length. Each warning gets the failing part's length as its format argument.
        /// </summary>
        private void EmenrgencyPhoneNumbersErrors()
        {
            try
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(EmergencyISDCode, _emergencyIsdNumberRegex))
                {

                    displayEmergencyPhoneError(
                        string.Format(
                            _goResources.GetString("EmergencyIsdNumberWarning"),
                            string.IsNullOrEmpty(EmergencyISDCode) ? 0 : EmergencyISDCode.Length));
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch((EmergencyAreaCode ?? ""), _emergencyAreaNumberRegex))
                {

                    displayEmergencyPhoneError(
                        string.Format(
                            _goResources.GetString("EmergencyAreaNumberWarning"),
                            string.IsNullOrEmpty(EmergencyAreaCode) ? 0 : EmergencyAreaCode.Length));
                }
                else if (!System.Text.RegularExpressions.Regex.IsMatch(EmergencyNumber, _emergencyPhoneNumberRegex))
                {
                    displayEmergencyPhoneError(
                        string.Format(
                            _goResources.GetString("EmergencyPhoneNumberWarning"),
                            string.IsNullOrEmpty(EmergencyNumber) ? 0 : EmergencyNumber.Length));
                }
                else if (EmergencyISDCode.Length+EmergencyAreaCode.Length+EmergencyNumber.Length>=20)
                {
                    displayEmergencyPhoneError(
                        string.Format(
                            _goResources.GetString("EmergencyPhoneNumberLengthWarning"),
                        (EmergencyISDCode.Length + EmergencyAreaCode.Length + EmergencyNumber.Length)));
                }
                
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing format string or a null part, is
                // reported here, and no toast is shown.
                GoAppCenter.Instance.SendException(ex);
            }
        }
        
        /// <summary>
        /// The toast text is the field name followed by " cannot be empty.", for example "City
        /// cannot be empty.".
        /// </summary>
        public void displayError(string field)
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Type = ToastNotificationType.Error,
                Title = AppResources.Error,
                Description = $"{field} cannot be empty."
            });
        }
        /// <summary>
        /// Adds the same " cannot be empty." suffix as displayError to the formatted warning text.
        /// </summary>
        public void displayEmergencyPhoneError(string field)
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Type = ToastNotificationType.Error,
                Title = AppResources.Error,
                Description = $"{field} cannot be empty."
            });
        }

        /// <summary>
        /// Sets the dial-code picker from the stored ISD code, or from the device's current country
        /// when none is stored. It then subscribes to the popup's selection message. IsBusy is set
        /// around the work and cleared after the try/catch, so an exception does not leave it on.
        /// </summary>
        private void SetDefaultISDCodePickerValues(string StoredEmergencyISDCode)
        {
            this.IsBusy = true;
            try
            {
                if (!string.IsNullOrEmpty(StoredEmergencyISDCode))
                {

                    List<ISDCode> ISDCodeList = GoResourceManager.GoInstance.ISDCodes;
                    // Stored codes are matched against dial_code values that carry a plus sign, so
                    // "91" becomes "+91" before the lookup.
                    if (StoredEmergencyISDCode.Contains("+") == false)
                    {
                        StoredEmergencyISDCode = StoredEmergencyISDCode.Insert(0, "+");
                    }

                    var temp = ISDCodeList.Where(x => x.dial_code == StoredEmergencyISDCode)?.FirstOrDefault();
                    // With no matching entry, the fallback values are "+91", "IN.png" and "India".
                    SelectedDialCode = temp?.dial_code ?? "+91";
                    // EmergencyISDCode takes the normalised dial code, so a stored "91" is saved
                    // back as "+91".
                    EmergencyISDCode = SelectedDialCode;
                    SelectedCountryFlagImage = temp?.code ?? "IN.png";
                    SelectedCountry = (temp?.name ?? "India");

                    MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");

                    // Each "IsdSelectedItemSend" message from IsdCodePopUpViewModel updates the
                    // dial code, country and flag. "DO" uses "DOFLAG.png", and other codes use the
                    // upper-cased code plus ".png", so "gb" gives "GB.png". Here EmergencyISDCode
                    // keeps the plus sign.
                    MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                    {
                        this.SelectedISDCode = arg;
                        this.SelectedDialCode = arg.dial_code;
                        EmergencyISDCode = arg.dial_code;
                        this.SelectedCountry = arg.name;
                        if (arg.code.ToUpper() == "DO")
                        {
                            this.SelectedCountryFlagImage = "DOFLAG.png";
                        }
                        else
                        {
                            this.SelectedCountryFlagImage = arg.code.ToUpper() + ".png";
                        }
                    });
                }
                else
                {
                    // No stored code: the defaults come from the current country's ISD entry, and
                    // the flag name is that code plus ".png".
                    var temp = GoHelper.GetCurrentContryISDCode();
                    SelectedDialCode = temp.dial_code;
                    EmergencyISDCode = SelectedDialCode;
                    SelectedCountryFlagImage = temp.code + ".png";
                    SelectedCountry = temp.name;

                    MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");

                    MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                    {
                        this.SelectedISDCode = arg;
                        this.SelectedDialCode = arg.dial_code;
                        // In this branch the first character of the dial code is dropped, so "+44"
                        // gives "44". Both forms pass the ISD pattern because its plus sign is
                        // optional.
                        EmergencyISDCode = arg.dial_code.Substring(1, arg.dial_code.Length - 1);
                        this.SelectedCountry = arg.name;
                        if (arg.code.ToUpper() == "DO")
                        {
                            this.SelectedCountryFlagImage = "DOFLAG.png";
                        }
                        else
                        {
                            this.SelectedCountryFlagImage = arg.code.ToUpper() + ".png";
                        }
                    });
                }
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
           

            this.IsBusy = false;
        }

        /// <summary>
        /// Guards against opening a second popup while the first push is still running. It is reset
        /// when PushPopupAsync finishes, not when the popup closes.
        /// </summary>
        public bool isdCodeTap = true;
        public async void OnIsdCodeClicked()
        {
            if (this.isdCodeTap == true)
            {
                this.isdCodeTap = false;
                var popup = new IsdCodePopUpPage(this.SelectedCountry, this.SelectedDialCode, this.SelectedCountryFlagImage);
                // Expects the application's main page to be a MasterDetailPage and pushes the
                // popup onto its Detail navigation.
                await (Application.Current.MainPage as MasterDetailPage).Detail.Navigation.PushPopupAsync(popup);
                this.isdCodeTap = true;
            }
        }

        /// <summary>
        /// Replaces the stored emergency number. It looks up the existing entry's key, starts
        /// deleting that entry without waiting for the delete, then stores the new model. Returns
        /// true only when the set call reports success. A null result or any exception gives false.
        /// </summary>
        private async Task<bool> setEmergencyNumber(SavePhoneNumberModel model)
        {
            try
            {
                if (await GetEmergencyNumber(true))
                {
                    deleteEmergencyNumber(EmergencyNumberKey);
                }
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var result = await _goResourceService.SetemergencyNumber(model);
                if (result?.DidSucceed == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }


        }

        /// <summary>
        /// Uses the last entry of type 2 from the backend's phone list. With SaveButton true, it
        /// stores that entry's key and returns true when one exists. Otherwise it splits the number
        /// into the three emergency fields and returns false, a value the constructor ignores.
        /// Example: "+91-22-12345678" gives "+91", "22" and "12345678". A value with fewer than two
        /// hyphens throws on the index, and the catch reports it and returns false.
        /// </summary>
        private async Task<bool> GetEmergencyNumber(bool SaveButton = false)
        {
            bool success = false;
            try
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var result = await _goResourceService.GetWorkPhoneNumber();
                if (result?.DidSucceed == true)
                {
                    var temp = result.ResponseObject.Where(x => x.type == 2).LastOrDefault();
                    if (temp != null)
                    {
                        if (SaveButton)
                        {
                            EmergencyNumberKey = temp.personPhoneNumberKey;
                            success = true;
                        }
                        else if (temp.number != null)
                        {
                            var splitNumber = temp.number.Split('-');
                            EmergencyISDCode = splitNumber[0] ?? "";
                            EmergencyAreaCode = splitNumber[1] ?? "";
                            EmergencyNumber = splitNumber[2] ?? "";
                        }
                    }
                }
                return success;
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
           
        }

        /// <summary>
        /// As an async void method, its caller cannot await it, so exceptions from the delete are
        /// caught and reported here.
        /// </summary>
        private async void deleteEmergencyNumber(string NumberKey)
        {
            try
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                await _goResourceService.DeleteEmergencyNumber(NumberKey);
            }
            catch(Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }


        }

        public void TapCommandMethod()
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Type = ToastNotificationType.Info,
                Title = "Info",
                Description = "To edit your email address, please contact our customer care number."
            });
        }
        /// <summary>
        /// Returns the title/gender rule from IsTitleGenderValid for the save flow.
        /// </summary>
        public bool ValidateTitle()
        {
            return IsTitleGenderValid;
        }

        /// <summary>
        /// Save order: required fields, optional email update, emergency number replacement,
        /// pending profile fill, name and title checks, then the profile save. Any step that shows
        /// a toast and returns ends the flow. The email and emergency number steps are already
        /// stored on the backend by the time a later step stops.
        /// </summary>
        private async void saveMemberChangesDetails()
        {

            if (ValidateViewModel())
            {
                #region Local Variables
                // Each value pairs the stored profile field with its edited counterpart through
                // the base method ReturnValueWithChanges.
                var strAddress = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.AddressLine1, StrAddress);
                var city = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.City, City);
                var postalCode = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.PostalCode, PostalCode);
                var phoneNumber = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomePhoneNumber?.Number, PhoneNumber);
                // Joined as ISD-area-number, the form GetEmergencyNumber splits. A null area code
                // joins as empty, so "+91", null and "12345678" give "+91--12345678".
                var compositversion = EmergencyISDCode + "-" + EmergencyAreaCode + "-" + EmergencyNumber;

                var countryCode = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.CountryCode, BillingCountry);
                var Email = ReturnValueWithChanges(EmailAddress, GoEmailAddress);

                // Key of the first stored email, which identifies the entry that
                // UpdateEmailInGoStarProfile changes.
                var personEmailAddressKey = GoResourceManager.GoInstance.UserDetails.emailAddresses.FirstOrDefault()?.personEmailKey;
                #endregion
                #region Validation
                // The email is format-checked, checked for existing registration, and only then
                // updated.
                if (Email != null)
                {
                    if (!EmailValidatorBehavior.IsThisValid(Email))
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Info,
                            Title = "Alert",
                            Description = "Please enter valid a Email"
                        });
                        return;
                    }
                    _goResourceService = DependencyService.Get<IGoResourceService>();
                    var rep = (await _goResourceService.EmailRegistered(Email)).ResponseObject;
                    // Any non-empty response text is taken to mean the email is already
                    // registered, and the save stops.
                    if (rep.ToString().Length > 0)
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Info,
                            Title = "Alert",
                            Description = "Email is already exist. Please try with another email"
                        });
                        return;
                    }
                    try
                    {
                        // A failed update stops the save here and is told, as the checks above are.
                        if (!(await _goResourceService.UpdateEmailInGoStarProfile(personEmailAddressKey, Email)).DidSucceed)
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = AppResources.GenericRequestError
                            });
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception, unlike a failed result, is only reported, and the save
                        // continues.
                        GoAppCenter.Instance.SendException(ex);
                    }

                }

                // The emergency number is saved before the name, title and gender checks below, so
                // it is stored even when those checks stop the profile save. A number that is not
                // stored stops the save here and is told.
                if (!await setEmergencyNumber(new SavePhoneNumberModel(){@default = false,@type = "Work",number = compositversion}))
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = AppResources.GenericRequestError
                    });
                    return;
                }

                #endregion

                // Runs before the name checks, then the gender on PendingProfile is overwritten
                // from the picker text.
                PopulatePendingProfileWithChanges();
                // "Male" maps to Male; any other text, including an empty selection, maps to
                // Female.
                UserManager.Instance.PendingProfile.Person.Gender = EditGender == "Male" ? Gender.Male : Gender.Female;
                // Busy from here until the end of this branch, whichever check or save result
                // follows.
                this.IsBusy = true;
                // The checks run in order, and only the first failing one shows a toast, in which
                // case the profile is not saved. The last name uses NameValidatorBehaviour instead
                // of the letter pattern.
                if (!IsFirstNameAlphValid)
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Invalid First Name",
                        Description = "Please enter valid a First Name"
                    });
                }
                else if (!NameValidatorBehaviour.IsThisValid(LastName))
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Invalid Last Name",
                        Description = "Please enter valid a Last Name"
                    });
                }
                else if (!IsFirstNameValid)
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.Warning,
                        Description = "First name should be between 2 and 25 characters."
                    });
                }
                else if (!IsLastNameValid)
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = AppResources.Warning,
                        Description = "Last name should be between 2 and 25 characters."
                    });
                }
                else if (!ValidateTitle())
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Passenger Details",
                        Description = "The selected gender is not valid for the selected title",
                        Type = ToastNotificationType.Warning
                    });
                }
                else
                {
                    // The address keeps the existing home address key and replaces
                    // PendingProfile's addresses with this single item.
                    var addressesModifiedItem = new AddressItem
                    {
                        Address = new Address()
                        {
                            AddressLine1 = strAddress,
                            City = city,
                            PostalCode = postalCode,
                            CountryCode = countryCode,

                        },
                        Key = UserManager.Instance.Profile?.Person?.HomeAddress?.Key
                    };
                    var addressesModified = new Addresses();
                    addressesModified.Items.Add(addressesModifiedItem);
                    UserManager.Instance.PendingProfile.Person.Addresses = addressesModified;

                    var result = await UserManager.Instance.SaveMemberProfileChanges();

                    if (!result.DidSucceed)
                    {
                        // The server's error message is shown when present; otherwise the generic
                        // request error is shown.
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = result.ErrorMessage
                            });
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Error,
                                Description = AppResources.GenericRequestError
                            });
                        }
                    }
                    else
                    {
                        // Resets the change counter after a successful save.
                        this.ChangeCount = 0;
                        // Sent only after a successful save; its own failures are caught in
                        // SendNetCoreAnalytics and do not affect the result.
                        SendNetCoreAnalytics(this.FirstName, this.LastName, this.DOB, this.EmailAddress, this.PhoneNumber, this.Gender.ToString(), this.City, this.BillingCountry);
                        // The page is popped before the success toast, so the toast appears over
                        // the previous page.
                        await View.Navigation.PopAsync();
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Info,
                            Title = "Saved",
                            Description = "Profile updated successfully"
                        });
                    }
                }
                this.IsBusy = false;
            }
            else
            {
                // Shown together with the toasts from ValidateViewModel, which name the specific
                // empty field or number problem.
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Type = ToastNotificationType.Warning,
                    Title = AppResources.RequiredFields,
                    Description = "Please fill required fields"
                });
            }
            
        }

        /// <summary>
        /// Passes the saved values to the analytics service; any exception is reported and not
        /// rethrown, so the caller's navigation still runs.
        /// </summary>
        private void SendNetCoreAnalytics(string firstname, string lastname, DateTime? dob, string email, string mobile, string gender, string city, string nationality)
        {
            try
            {
                var netCore = DependencyService.Get<INetCoreAnalytics>();
                netCore.ProfileUpdate(firstname, lastname, dob, email, mobile, gender, city, nationality);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        #endregion
    }
}
