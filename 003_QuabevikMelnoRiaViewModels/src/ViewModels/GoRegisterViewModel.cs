/*
 * Backs a registration screen and turns its form into a sign-up request. The constructor wires the
 * commands and sets a default dialing code. It also subscribes to "IsdSelectedItemSend", so a
 * country chosen in the dialing-code popup updates the code, the flag and the country name. Init
 * loads the date-of-birth bounds and an ordered title list, and PageInit fills the dialing-code
 * picker. RegisterForNavigationEvents must run before the terms or back-to-login commands fire,
 * because both use the navigation it stores. On submit, ValidateViewModel shows a toast for the
 * first problem it finds; if all checks pass, BuildRegisterPayload feeds RegisterUser.
 */
using System;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Models;
using System.Windows.Input;
using System.Text.RegularExpressions;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using Rg.Plugins.Popup.Extensions;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoRegisterViewModel : BaseViewModel, IGoRegisterViewModel
    {
        DateTime? _dob;
        string _email;
        string _firstName;
        string _lastName;
        DateTime _maxDob;
        DateTime _minDob;
        string _password;
        string _emailAddress;
        string _passwordPolicyText;
        readonly IResources _goResources;
        string _personTitle;
        int _selectedTitleIndex;
        List<global::MelnoRia.Services.DllCode.MobileServices.Models.Title> _titles;
        string _username;
        string _phoneNumber;
        string _confirmPassword;
        private IGoResourceService _goResourceService;
        string _imgpasswordIcon;
        string _imgconfirmPasswordIcon;
        bool _isRegisterTNCChecked;
        bool _passwordFocused;
        bool _ConfirmPasswordFocused;
        private string _selCountryFlagImage;
        string _selDialCode;
        public string _selectedTitle;
        private string _otpHeaderLabel;
        string _isd;
        int _selectedisdIndex;
        List<ISDCode> _isds;
        private string _action;
        /// <summary>
        /// Both eye toggles start as true, meaning the password is hidden; the constructor pairs
        /// this with the "eye_close.png" icons.
        /// </summary>
        private bool _passwordIcon = true;
        private bool _confirmconfirmPasswordIcon = true;
        /// <summary>
        /// Guards OnIsdCodeClicked against a second tap while the popup push is still being
        /// awaited.
        /// </summary>
        public bool isdCodeTap = true;

        /// <summary>
        /// Used by GetErrorMessage, and by IsMobilePhoneValid when the code is "+91": exactly ten
        /// digits. For example "9876543210" matches, but "987654321" (nine digits) does not.
        /// </summary>
        private string _phoneNumberRegex = @"^\d{10,10}$";
        /// <summary>
        /// Used for every other dialing code: four to thirteen digits only, so "1234" matches and
        /// "123" or "12-34" do not.
        /// </summary>
        private string _intlPhoneNumberRegex = @"^\d{4,13}$";
        private string _isdRegex = @"^\d{1,5}$";
        /// <summary>
        /// Allows two to twenty-five characters of any kind except a line break, so "Al" passes and
        /// "A" does not.
        /// </summary>
        private string _firstNameRegx = @"^.{2,25}$";
        private string _lastNameRegx = @"^.{2,25}$";

        /// <summary>
        /// Set by RegisterForNavigationEvents. The terms-and-conditions page and navigateToLogin
        /// both use it, so they need that call to have happened first.
        /// </summary>
        public INavigation _navigation { get; set; }

        public GoRegisterViewModel():base(false)
        {
            _goResources = DependencyService.Get<IResources>();
            // Registration only runs once ValidateViewModel returns true. ValidateViewModel has
            // already shown a toast for any failed check.
            RegisterUserCommand = new Command(async () => { if (ValidateViewModel()) await RegisterUser(); });
            OnPasswordIconCommand = new Command(() => OnPasswordIcon());
            TransitionToLoginCommand = new Command(async () => await navigateToLogin());
            OnConfirmPasswordCommand = new Command(() => OnConfirmPasswordICon());
            IsdCodeCommand = new Command(() => OnIsdCodeClicked());
            imgPasswordIcon = "eye_close.png";
            imgConfirmPasswordIcon = "eye_close.png";
            TermsAndConditionTappedCommand = new Command(onTermsAndConditionClicked);
            Title = AppResources.RegisterHeaderText;
            // Runs in the constructor so ISD already holds a code by the time PageInit selects it
            // in the picker.
            SetDefaultISDCode();
        }

        private void SetDefaultISDCode()
        {
            // IsBusy is cleared outside the try, so it is reset even when the lookup or
            // subscription throws; the exception is only reported.
            IsBusy = true;
            try
            {
                ISDCode defaultISDCode = GoHelper.GetCurrentContryISDCode();
                SelDialCode = defaultISDCode.dial_code;
                ISD = SelDialCode;
                SelCountryFlagImage = defaultISDCode.code + ".png";
                SelectedCountry = defaultISDCode.name;
                // Unsubscribing before subscribing is meant to keep repeated calls from stacking
                // handlers on the same message name.
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                // The popup sends the chosen ISDCode under this name. Dial code, ISD, country name
                // and flag image are all updated together, so the button and the payload stay
                // consistent.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) => {
                    SelectedISDCode = arg;
                    SelDialCode = arg.dial_code;
                    ISD = arg.dial_code;
                    SelectedCountry = arg.name;
                    // Upper-cased codes map to "<CODE>.png", except "DO", which maps to
                    // "DOFLAG.png". The default flag set above uses the code as given, without
                    // upper-casing.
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
            IsBusy = false;
        }

        public async void OnIsdCodeClicked()
        {
            if (isdCodeTap)
            {
                // The flag is set back to true only after the push has been awaited. A tap in
                // between is ignored.
                isdCodeTap = false;
                IsdCodePopUpPage isdCodePopUpPage = new IsdCodePopUpPage(SelectedCountry, SelDialCode, SelCountryFlagImage);
               // Assumes the app's main page is a MasterDetailPage; the popup is pushed on its
               // Detail navigation stack.
               await  ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(isdCodePopUpPage, true);
                isdCodeTap = true;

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

        public virtual async void PageInit(ICustomPicker isdCode)
        {           
            // The resource manager's collection is cast to a List, so it must really be a
            // List<ISDCode> at run time.
            ISDCODES = (List<ISDCode>)GoResourceManager.GoInstance.ISDCodes;   
            InitializeISDCodePicker(isdCode);
        }

        /// <summary>
        /// Fills the dialing-code picker, follows its selection and shows the current code.
        /// </summary>
        private void InitializeISDCodePicker(ICustomPicker isdPicker)
        {
            // Clearing first means the picker only ever shows the codes loaded from the current
            // ISDCODES.
            isdPicker.Items.Clear();
            loadisdCodePickerItems(isdPicker);
            isdPicker.SelectedIndexChanged += OnIsdPickerSelectedIndexChanged;
            // Selects the entry that equals the current ISD. If ISD is not in the list, IndexOf
            // gives -1 and nothing is selected; the change handler ignores negative indexes.
            isdPicker.SelectedIndex = isdPicker.Items.IndexOf(ISD);
        }

        protected virtual void loadisdCodePickerItems(ICustomPicker isdPicker)
        {
            // The null-conditional makes a null list fall through to the else branch, the same as
            // an empty one.
            if (ISDCODES?.Count > 0)
            {
                foreach (var item in ISDCODES)
                {
                    try
                    {
                        // Need to check whether dial_code is null or empty
                        if (!String.IsNullOrEmpty(item.dial_code))
                        {
                            isdPicker.Items.Add(item?.dial_code);
                        }
                    }
                    catch (Exception ex)
                    {

                        GoAppCenter.Instance.SendException(ex);
                        // If an entry throws, "+91" is added in its place. Several failures can
                        // therefore add several "+91" entries.
                        isdPicker.Items.Add("+91");
                    }
                }
            }
            else
            {
                // With no codes at all, the picker still gets one selectable entry, "+91".
                isdPicker.Items.Add("+91");
            }
        }

        public IRegisterPage View { get; set; }

        /// <summary>
        /// Flips between hidden and shown. PasswordIcon true means hidden and the closed-eye image;
        /// tapping switches to the open eye and false.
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
        /// Same toggle as OnPasswordIcon, applied to the confirm field's icon and flag.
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

        public override void Init()
        {
            base.Init();

            // The bounds are set only if an "ADT" passenger type exists. Otherwise MaxDob and
            // MinDob keep their earlier values.
            PaxType adultPaxType = ResourcesManager.Instance.PassengerTypes?.FirstOrDefault(arg => arg.TypeCode == "ADT");
            if (adultPaxType != null)
            {
                // The youngest allowed birth date is exactly 18 years before today. If MaximumAge
                // were 100, the oldest would be 100 years before today.
                MaxDob = DateTime.Now.AddYears(-18);
                MinDob = DateTime.Now.AddYears(-adultPaxType.MaximumAge);
            }

            // Titles whose WeightCategory is NotApplicable are left out of the list the user picks
            // from.
            Titles = ResourcesManager.Instance.Titles?.Where(x => x.WeightCategory != WeightCategory.NotApplicable)?.ToList();

            // Puts MR, MRS, MS and DR first, then the rest in their original order. For example
            // [MS, MISS, MR] becomes [MR, null, MS, null, MISS], and then [MR, MS, MISS] once the
            // nulls are filtered.
            List<Title> temp = new List<Title>();
            temp.Add(Titles.Where(u => u.TitleKey == "MR").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "MRS").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "MS").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "DR").FirstOrDefault());

            foreach (var item in Titles)
                if (item.TitleKey != "MR")
                    if (item.TitleKey != "MRS")
                        if (item.TitleKey != "MS")
                            if (item.TitleKey != "DR")
                                temp.Add(item);

            Titles = temp.Where(t => t != null).ToList();

            // Initialize the view properties
            PasswordPolicyText = ResourcesManager.Instance.DomainSettings?.PasswordPolicyText;
            // -1 leaves the title picker with nothing selected, so the user has to choose a title.
            SelectedTitleIndex = -1;

            SubscribeToMemberChangeEvents();
        }

        public override bool ValidateViewModel()
        {
            // Runs before the empty-field checks. Two empty passwords are equal, so they pass here
            // and are caught by the required-field check below.
            if (Password != ConfirmPassword)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = AppResources.Error,
                    Description = "Password and Confirm Password should be the same"
                });
                return false;
            }
            else { Password = Password; }



            // Any missing field stops validation. ValidateRequiredField then names only the first
            // missing field, in its own fixed order.
            if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(FirstName)
                || string.IsNullOrEmpty(LastName) || string.IsNullOrEmpty(MobileNumber) || string.IsNullOrEmpty(SelectedTitle)
                || string.IsNullOrEmpty(ISD) || !Dob.HasValue)
            {
                ValidateRequiredField();
                return false;
            }

            // Format checks run only once every required field is present. Mobile number and ISD
            // formats are not checked here.
            if (!EmailValidatorBehavior.IsThisValid(Username) || !PasswordValidatorBehavior.IsThisValid(Password)
                || !NameValidatorBehaviour.IsThisValid(FirstName) || !NameValidatorBehaviour.IsThisValid(LastName))
            {
                ValidateValidField();
                return false;
            }

            // Repeats conditions already checked above, so reaching this point with all fields
            // filled and valid returns true.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(FirstName)
                && !string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(MobileNumber) && !string.IsNullOrEmpty(SelectedTitle))
            {
                if (Dob.HasValue && EmailValidatorBehavior.IsThisValid(Username) && PasswordValidatorBehavior.IsThisValid(Password))
                    return true;
            }


            return false;
        }

        /// <summary>
        /// Shows at most one toast per call. The order is email, dialing code and mobile, title,
        /// first name, last name, date of birth, then password.
        /// </summary>
        public void ValidateRequiredField()
        {
            if (string.IsNullOrEmpty(Username))
            {
                displayError("Email ID");
            }
            else if (string.IsNullOrEmpty(ISD) && string.IsNullOrEmpty(MobileNumber))
            {
                displayError("ISD code and mobile number");
            }
            else if (string.IsNullOrEmpty(ISD))
            {
                displayError("ISD code");
            }
            else if (string.IsNullOrEmpty(MobileNumber))
            {
                displayError("Mobile number");
            }
            else if (string.IsNullOrEmpty(SelectedTitle))
            {
                displayError("Title");
            }
            else if (string.IsNullOrEmpty(FirstName))
            {
                displayError("First name");
            }
            else if (string.IsNullOrEmpty(LastName))
            {
                displayError("Last name");
            }
            else if (!Dob.HasValue)
            {
                displayError("Date of birth");
            }
            else if (string.IsNullOrEmpty(Password))
            {
                displayError("Password");
            }
        }

        /// <summary>
        /// Shows only the first invalid field. The order is email, password, first name, last name.
        /// </summary>
        public void ValidateValidField()
        {
            if (!EmailValidatorBehavior.IsThisValid(Username))
            {
                displayInValidError("Email ID");
            }
            else if (!PasswordValidatorBehavior.IsThisValid(Password))
            {
                displayInValidError("Password");
            }
            else if (!NameValidatorBehaviour.IsThisValid(FirstName))
            {
                displayInValidError("First Name");
            }
            else if (!NameValidatorBehaviour.IsThisValid(LastName))
            {
                displayInValidError("Last Name");
            }

        }

        /// <summary>
        /// Error toast whose text is the field name followed by " cannot be empty.", for example
        /// "Title cannot be empty.".
        /// </summary>
        public void displayError(String field)
        {
            ToastManager.Instance.ShowToast(new Toast
            {
                Type = ToastNotificationType.Error,
                Title = AppResources.Error,
                Description = string.Format("{0} cannot be empty.", field)
            });
        }

        /// <summary>
        /// A warning toast, not an error. The field name goes into both the title and the
        /// description.
        /// </summary>
        public void displayInValidError(String field)
        {
            ToastManager.Instance.ShowToast(new Toast
            {
                Type = ToastNotificationType.Warning,
                Title = string.Format("Invalid {0}", field),
                Description = string.Format("Please enter a valid {0}", field)
            });
        }

        private void OnIsdPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            // If the sender is not a Picker, the cast gives null, the null-conditional comparison
            // is false, and ISD stays unchanged.
            var picker = sender as Picker;
            if (picker?.SelectedIndex >= 0)
            {
                ISD = picker.Items[picker.SelectedIndex];
            }
        }

        /// <summary>
        /// The caller owns the flag and passes it by ref. The subscription is made only once per
        /// flag, and the flag is set so later calls skip it.
        /// </summary>
        public virtual void RegisterForNavigationEvents(ref bool registeredForNavigationEvents, INavigation navigation)
        {
            _navigation = navigation;
            if (!registeredForNavigationEvents)
            {
                // Listens for "NavigateTo_Home" from RegisterViewModel and closes the top modal
                // page, if there is one, on the navigation passed in.
                MessagingCenter.Subscribe<RegisterViewModel>(this, "NavigateTo_Home", async (x) =>
                {
                    if (navigation.ModalStack.Count > 0)
                        await navigation.PopModalAsync();

                });
                registeredForNavigationEvents = true;
            }
        }
        /// <summary>
        /// Unsubscribes only if the flag says a subscription was made, then clears the flag so
        /// registering again works.
        /// </summary>
        public virtual void UnRegisterForNavigationEvents(ref bool registeredForNavigationEvents)
        {
            if (registeredForNavigationEvents)
            {
                MessagingCenter.Unsubscribe<RegisterViewModel>(this, "NavigateTo_Home");
                registeredForNavigationEvents = false;
            }
        }

        public virtual async Task<Result> RegisterUser()
        {
            // The account is posted through the resource service. The result is returned unchanged;
            // no validation runs here, so callers are expected to call ValidateViewModel first.
            var saveUserResponse = await DependencyService.Get<IGoResourceService>().RegisterUser(BuildRegisterPayload());

            // Kick the login page if it's up.
            if (saveUserResponse.DidSucceed)
                MessagingCenter.Send<GoRegisterViewModel, string>(this, "OnSuccessfulSignup", Username);

            return saveUserResponse;
        }

        /// <summary>
        /// The terms and privacy page addresses come from application resources. A missing key or a
        /// null _navigation ends up in the catch and is only reported.
        /// </summary>
        private async void onTermsAndConditionClicked()
        {
            try
            {
                var tcUrl = Application.Current.Resources["TermsAndConditionsUrlRegister"] as string;
                var ppUrl = Application.Current.Resources["PrivacyPolicy"] as string;
                var browserPage = new BrowserPage(tcUrl, ppUrl);
               await _navigation.PushAsync(browserPage);
            }
           catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        protected virtual RegisterUserPayload BuildRegisterPayload()
        {
            // This first value is overwritten below, before anything uses it.
            List<Title> titles = ResourcesManager.Instance.Titles;
            List<Title> temp = new List<Title>();
            // The list is rebuilt in the same fixed order as in Init: MR, MRS, MS, DR first, then
            // every other title in its original order. A key that is absent adds a null entry,
            // which is dropped before the lookups below.
            temp.Add(Titles.Where(u => u.TitleKey == "MR").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "MRS").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "MS").FirstOrDefault());
            temp.Add(Titles.Where(u => u.TitleKey == "DR").FirstOrDefault());

            foreach (var item in Titles)
                if (item.TitleKey != "MR")
                    if (item.TitleKey != "MRS")
                        if (item.TitleKey != "MS")
                            if (item.TitleKey != "DR")
                                temp.Add(item);

            titles = temp.Where(t => t != null).ToList();

            // SelectedTitle holds a description, as listed in TitleKeys. Here it is mapped back to
            // its TitleKey. If nothing matches, PersonTitle becomes null.
            PersonTitle = titles?.Where(u => u.Description == SelectedTitle)?.FirstOrDefault()?.TitleKey;

            // Compares keys ignoring case. With a null PersonTitle, Equals returns false for every
            // title, so gender stays null.
            var gender = titles.FirstOrDefault(t => t.TitleKey.Equals(PersonTitle, StringComparison.OrdinalIgnoreCase))?.Gender;

            // A gender value of 1 is sent whenever the chosen title has no gender.
            int genderValue = 1;

            if (gender.HasValue)
            {
                genderValue = (int)gender;
            }

            return new RegisterUserPayload
            {
                Username = ISD.Substring(1) + MobileNumber,
                Password = Password,
                Status = PersonStatus.Active,
                Person = new PersonPayload
                {
                    Details = new PersonDetailsPayload
                    {
                        DateOfBirth = Dob,
                        Gender = genderValue
                    },
                    EmailAddresses = new List<EmailAddressPayload>
                    {
                        new EmailAddressPayload
                        {
                            Default = true,
                            Email = Username,
                            Type = "P"
                        }
                    },
                    PhoneNumbers = new List<PhoneNumberPayload>
                    {
                        new PhoneNumberPayload
                        {
                            Default = true,
                            Number = ISD.Substring(1)+"-"+MobileNumber,
                            Type = (int) global::MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations.PhoneNumber.Mobile
                        }
                    },
                    Name = new NamePayload
                    {
                        First = FirstName,
                        Last = LastName,
                        Title = PersonTitle
                    }
                },
                
            };
        }
        public async Task navigateToLogin()
        {
            // Pops one page off the stored navigation stack, which returns to the page underneath,
            // and needs _navigation to be set.
            await _navigation.PopAsync();
        }

        private void SetEmailValues(string emailid)
        {
            Email = emailid;
        }

        public virtual ICommand RegisterUserCommand { get; private set; }
        public virtual ICommand TransitionToLoginCommand { get; private set; }
        public virtual ICommand OnPasswordIconCommand { get; private set; }
        public virtual ICommand OnConfirmPasswordCommand { get; private set; }
        public virtual ICommand IsdCodeCommand { get; private set; }
        public string SelCountryFlagImage { get { return _selCountryFlagImage; } set { SetObservableProperty(ref _selCountryFlagImage, value); } }
        public string emailAddress { get { return _emailAddress; } set { SetObservableProperty(ref _emailAddress, value); } }
        public ICommand TermsAndConditionTappedCommand { get; private set; }

        public string SelDialCode { get { return _selDialCode; } set { SetObservableProperty(ref _selDialCode, value); } }

        public ISDCode SelectedISDCode { get; set; }

        public string SelectedCountry { get; set; }

        public bool IsRegisterTNCChecked
        {
            set
            {
                _isRegisterTNCChecked = value;
                OnPropertyChanged(nameof(IsRegisterTNCChecked));
            }
            get
            {
                return _isRegisterTNCChecked;
            }
        }

        public virtual string Username
        {
            get { return _username; }
            set { SetObservableProperty(ref _username, value); }
        }

        public virtual DateTime MaxDob
        {
            get { return _maxDob; }
            set { SetObservableProperty(ref _maxDob, value); }
        }

        public virtual DateTime MinDob
        {
            get { return _minDob; }
            set { SetObservableProperty(ref _minDob, value); }
        }

        public virtual string PersonTitle
        {
            get { return _personTitle; }
            set { SetObservableProperty(ref _personTitle, value); }
        }

        public virtual string FirstName
        {
            get { return _firstName; }
            set { SetObservableProperty(ref _firstName, value); }
        }

        public virtual string LastName
        {
            get { return _lastName; }
            set { SetObservableProperty(ref _lastName, value); }
        }

        public virtual DateTime? Dob
        {
            get { return _dob; }
            set { SetObservableProperty(ref _dob, value); }
        }

        public virtual string Email
        {
            get { return _email; }
            set { SetObservableProperty(ref _email, value); }
        }

        public virtual string Password
        {
            get { return _password; }
            // After every change, PasswordFocused is set to true. Its setter turns this into
            // "password is invalid" once a password has been typed.
            set { SetObservableProperty(ref _password, value); PasswordFocused = true; }
        }
        public virtual int SelectedTitleIndex
        {
            get { return _selectedTitleIndex; }
            set { SetObservableProperty(ref _selectedTitleIndex, value); }
        }

        public virtual List<Title> Titles
        {
            get { return _titles; }
            set { SetObservableProperty(ref _titles, value); }
        }

        public virtual IEnumerable<string> TitleKeys
        {
            // Lists the title descriptions that the picker shows. They stay in the order Init
            // builds, and a chosen description becomes SelectedTitle.
            get { return Titles?.Select(t => t.Description); }
        }
        public virtual string GetErrorMessage
        {
            get
            {
                // Always uses the ten-digit rule, whatever dialing code is selected.
                bool checkValueC = !String.IsNullOrEmpty(MobileNumber) && Regex.IsMatch(MobileNumber, _phoneNumberRegex);

                if (!checkValueC)
                {
                    // The localized warning gets the current digit count, or 0 when the number is
                    // empty. For example "12345" passes 5.
                    return String.Format(_goResources.GetString("MobilePhoneWarning"), String.IsNullOrEmpty(MobileNumber) ? 0 : MobileNumber.Length);
                }
                return "";
            }
        }

        public bool IsMobilePhoneValid
        {
            get
            {
                if (String.IsNullOrEmpty(MobileNumber))
                {
                    return false;
                }
                // Substring(1) drops the leading character of ISD, so ISD must be non-null and
                // non-empty. "+91" gives "91" and selects the ten-digit rule.
                if (ISD.Substring(1) == "91")
                {
                    return Regex.IsMatch(MobileNumber, _phoneNumberRegex);
                }
                else
                {
                    return Regex.IsMatch(MobileNumber, _intlPhoneNumberRegex);
                }
            }
        }

        public bool IsFirstNameValid
        {
            get
            {
                if (String.IsNullOrEmpty(FirstName))
                {
                    return false;
                }
                return Regex.IsMatch(FirstName, _firstNameRegx);
            }
        }

        public bool IsLastNameValid
        {
            get
            {
                if(String.IsNullOrEmpty(LastName))
                {
                    return false;
                }
                return Regex.IsMatch(LastName, _lastNameRegx);
            }
        }

        public string MobileNumber
        {
            // Fires change notification through SetObservableProperty. The validity and error
            // properties that read MobileNumber are computed each time they are read.
            set { SetObservableProperty(ref _phoneNumber, value); }
            get { return _phoneNumber; }
        }

        public string imgPasswordIcon
        {
            set
            {
                _imgpasswordIcon = value;
                OnPropertyChanged(nameof(imgPasswordIcon));
            }
            get
            {
                return _imgpasswordIcon;
            }
        }
        public string imgConfirmPasswordIcon
        {
            set
            {
                _imgconfirmPasswordIcon = value;
                OnPropertyChanged(nameof(imgConfirmPasswordIcon));
            }
            get
            {
                return _imgconfirmPasswordIcon;
            }
        }

        public bool PasswordIcon
        {
            set
            {
                _passwordIcon = value;
                OnPropertyChanged(nameof(PasswordIcon));
            }
            get
            {
                return _passwordIcon;
            }
        }

        public bool ConfirmPasswordIcon
        {
            set
            {
                _confirmconfirmPasswordIcon = value;
                OnPropertyChanged(nameof(ConfirmPasswordIcon));
            }
            get
            {
                return _confirmconfirmPasswordIcon;
            }
        }

        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }
            set
            {
                SetObservableProperty(ref _confirmPassword, value);
                ConfirmPasswordFocused = true;
            }
        }

        public virtual string PasswordPolicyText
        {
            get { return _passwordPolicyText; }
            set { SetObservableProperty(ref _passwordPolicyText, value); }
        }

        public virtual string SelectedTitle
        {
            get { return _selectedTitle; }
            set { SetObservableProperty(ref _selectedTitle, value); }
        }

        public virtual string OTPHeaderLabel
        {
            get { return _otpHeaderLabel; }
            set { SetObservableProperty(ref _otpHeaderLabel, value); }
        }

        public string ISD
        {

            get { return _isd; }
            set { SetObservableProperty(ref _isd, value); }

        }

        public virtual int SelectedISDIndex
        {
            get { return _selectedisdIndex; }
            set { SetObservableProperty(ref _selectedisdIndex, value); }
        }

        public bool PasswordFocused
        {
            get
            {
                return _passwordFocused;
            }
            set
            {
                // Stores the given value only while Password is empty. Otherwise it stores true if
                // the password fails PasswordValidatorBehavior and false if it passes, whatever
                // value was given.
                SetObservableProperty(ref _passwordFocused, string.IsNullOrEmpty(Password) ? value : !PasswordValidatorBehavior.IsThisValid(Password));

            }
        }

        public bool ConfirmPasswordFocused
        {
            get
            {
                return _ConfirmPasswordFocused;
            }
            set
            {
                // Same rule as PasswordFocused, but it checks ConfirmPassword against the password
                // rules itself, not against Password.
                SetObservableProperty(ref _ConfirmPasswordFocused, string.IsNullOrEmpty(ConfirmPassword) ? value : !PasswordValidatorBehavior.IsThisValid(ConfirmPassword));

            }
        }
    }
}
