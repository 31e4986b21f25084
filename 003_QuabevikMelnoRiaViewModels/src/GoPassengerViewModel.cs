/*
 * Extends the shared passenger view model with the fields, validation and form controls for one
 * traveller: nationality, a gender taken from the chosen title, wheelchair assistance and, for the
 * passenger who gets the contact section, mobile, email, emergency phone and a notification
 * consent box. The constructor builds the country list and wheelchair options. It then seeds the
 * mobile and emergency dial-code pickers, either with defaults or with stored contact data, and
 * subscribes to MessagingCenter messages that deliver the user's choice from the ISD code popup.
 * BuildPassengerDetailsComponent assembles the form and decides which sections appear.
 * GetErrorMessage, IsComplete and the Is...Valid properties all read the same bound properties, so
 * a value typed into the form is checked by each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Views.Behaviours;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.PayCards;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using static Quabevik.MelnoRia.Services.Helpers.GoHelper;

namespace Quabevik.MelnoRia.ViewModels
{
    public partial class GoPassengerViewModel : PassengerViewModel
    {
        #region PhonePropertiesPickers
        /// <summary>
        /// Image source for the flag beside the emergency dial code, bound in
        /// CreateStackLayoutForIsdCodePickerEmergencyNumber. The popup handlers set it to the
        /// upper-cased country code plus ".png", or to "DOFLAG.png" when the code is "DO".
        /// </summary>
        public string SelectedCountryFlagImageForEmergencyNumberISD
        {
            get => _selectedCountryFlagImageForEmergencyNumberISD;
            set => SetObservableProperty(ref _selectedCountryFlagImageForEmergencyNumberISD, value);
        }

        /// <summary>
        /// Mobile counterpart of the emergency flag source, bound in
        /// CreateStackLayoutForIsdCodePickerMobileNumber and set in the same way by the mobile
        /// popup handlers.
        /// </summary>
        public string SelectedCountryFlagImageForMobileNumberISDCode
        {
            get => _selectedCountryFlagImageForMobileNumberISDCode;
            set => SetObservableProperty(ref _selectedCountryFlagImageForMobileNumberISDCode, value);
        }

        /// <summary>
        /// Dial code currently shown for the mobile number. It is copied into MobileIsdCode and
        /// passed to IsdCodePopUpPage as the current selection when the picker is tapped.
        /// </summary>
        public string SelectedDialCodeMobileNumber
        {
            get => _selectedDialCodeMobileNumber;
            set => SetObservableProperty(ref _selectedDialCodeMobileNumber, value);
        }

        /// <summary>
        /// Written only by the popup message handlers. As a plain auto-property it raises no change
        /// notification, so bindings to it would not refresh.
        /// </summary>
        public ISDCode SelectedISDCodeMobileNumber { get; set; }
        public string SelectedCountryMobileNumber { get; set; }

        /// <summary>
        /// Emergency counterpart of SelectedDialCodeMobileNumber, passed to IsdCodePopUpPage by
        /// OnEmergencyIsdCodeClicked.
        /// </summary>
        public string SelectedDialCodeEmergeny
        {
            get => _selectedDialCodeEmergency;
            set => SetObservableProperty(ref _selectedDialCodeEmergency, value);
        }

        public ISDCode SelectedISDCodeEmergency { get; set; }
        public string SelectedCountryEmergency { get; set; }
        #endregion
        #region Variables
        /// <summary>
        /// Position in Countries; -1 means no selection. The constructor moves it to India's
        /// position, which createNationalityPicker uses for the first passenger.
        /// </summary>
        private int selectedNationalityIndex;
        /// <summary>
        /// Mapper taken from DependencyService; the constructor uses it to turn each Country into
        /// an ICountryViewModel.
        /// </summary>
        private IClassMapping dataMap;
        private List<ICountryViewModel> countries;
        private string nationalityCode;
        private Gender gender;
        private string _selectedCountryCode;
        private readonly IResources _goResources;
        private string _streetAddress;
        private string _city;
        private string _email;
        private int _selectedCountryIndex;
        private bool _isEmailValid;
        private string _postalCode;
        /// <summary>
        /// Set to true by BuildPassengerDetailsComponent only when it adds the contact section.
        /// While false, AreContactFieldsValid returns true, so IsComplete ignores the contact
        /// fields.
        /// </summary>
        private bool _shouldValidateContactFields;
        /// <summary>
        /// These controls stay null until initializeContactEntries creates them, so the
        /// Create...Field builders must run after that call.
        /// </summary>
        private CustomEntry _cityEntry;
        private CustomEntry _postalCodeEntry;
        private CustomEntry _streetAddressEntry;
        private CustomEntry _mobileIsdCodeEntry;
        private CustomEntry _mobilePhoneEntry;
        private CustomEntry _emergencyIsdCodeEntry;
        private CustomEntry _emergencyAreaCodeEntry;
        private CustomEntry _emergencyPhoneEntry;
        private CustomEntry _emailEntry;
        private CustomPicker _countryPicker;
        private CustomDatePicker DobPicker;
        private CheckBoxComponent NotificationCheckBoxCom;
        private string _wheelChairSelected;
        private string _requireAWheelChairText;
        private string _wheelChairSelectedText;
        private bool _hasWheelChairSelected;
        private readonly IWheelChairOptionsViewModel _wheelChairOptions;
        private readonly IOptionsViewModel _optionsViewModel;
        /// <summary>
        /// The view passed to BuildPassengerDetailsComponent, cast to the app's interface. The
        /// field builders hand their controls to it, and createGenderPicker reads its title picker.
        /// </summary>
        private IGoPassengerDetailsComponent _view;
        private IPaxTypeViewModel _paxType;
        /// <summary>
        /// Assigned in fillEmergencyContactDetails just before the stored work numbers are
        /// requested.
        /// </summary>
        private IGoResourceService _goResourceService;
        private string _selectedCountryFlagImageForEmergencyNumberISD;
        private string _selectedCountryFlagImageForMobileNumberISDCode;
        private string _selectedDialCodeEmergency;
        private string _selectedDialCodeMobileNumber;
        #endregion
        #region BasePassenger
        /// <summary>
        /// Changing the passenger type runs three follow-up steps in order: it refreshes the "Type
        /// N: " label, reapplies the date-of-birth limits for the new type, and filters the title
        /// list.
        /// </summary>
        public override IPaxTypeViewModel PaxType
        {
            get => _paxType;
            set
            {
                SetObservableProperty(ref _paxType, value, "", onChanged:
                    () =>
                    {

                        setPaxTypeAndNumber();
                        ConfigureDOBLimits();
                        filterTitles();

                    });

            }
        }

        /// <summary>
        /// Writes straight to the date picker control rather than to DOB; the control's binding is
        /// what carries the value back to the view model.
        /// </summary>
        public void SetDOB(DateTime? dateTime)
        {
            DobPicker.NullableDate = dateTime;
        }

        /// <summary>
        /// Narrows Titles to the passenger type. ADT keeps adult and senior titles and CHD keeps
        /// child titles; any other type, a null PaxType or an empty list leaves Titles unchanged.
        /// Because Titles is reassigned, each later call filters the already-narrowed list.
        /// </summary>
        void filterTitles()
        {
            if (PaxType != null && Titles != null && Titles.Count > 0)
            {
                if (PaxType.TypeCode == "ADT")
                {
                    Titles = Titles
                            .Where(x => x.WeightCategory == WeightCategory.Adult ||
                            x.WeightCategory == WeightCategory.Senior).ToList();

                    // For adults, MR, MRS, MS and DR are placed first in that fixed order. A key
                    // that is absent still takes a slot, holding whatever FirstOrDefault returns
                    // for it.
                    var orderedSenior = new List<ITitleViewModel>
                    {
                        Titles.Where(u => u.TitleKey == "MR").FirstOrDefault(),
                        Titles.Where(u => u.TitleKey == "MRS").FirstOrDefault(),
                        Titles.Where(u => u.TitleKey == "MS").FirstOrDefault(),
                        Titles.Where(u => u.TitleKey == "DR").FirstOrDefault(),

                    };

                    // Adult and senior titles with any other key are then appended in their
                    // existing order.
                    foreach (var item in Titles)
                    {
                        if (item.TitleKey != "MR" && item.TitleKey != "MRS" && item.TitleKey != "MS" && item.TitleKey != "DR")
                        {
                            orderedSenior.Add(item);
                        }
                    }

                    Titles = orderedSenior;

                }
                else
                {
                    // Children keep only titles whose WeightCategory is Child.
                    if (PaxType.TypeCode == "CHD")
                    {
                        Titles = Titles
                            .Where(x => x.WeightCategory == WeightCategory.Child).ToList();

                    }
                }
            }
        }

        /// <summary>
        /// Builds the header label from the type name and the 1-based position. For example, Name
        /// "Adult" with TypeIndex 0 gives "Adult 1: ".
        /// </summary>
        void setPaxTypeAndNumber()
        {
            if (PaxType != null)
            {
                PaxTypeAndNumber = PaxType.Name + " " + (TypeIndex + 1) + ": ";
            }
        }
        DateTime? _dob;
        public override DateTime? DOB
        {
            get => _dob;
            set => SetObservableProperty(ref _dob, value);
        }

        /// <summary>
        /// The DOB counts as complete when one is set. Under the "SNR" discount code, the passenger
        /// must also be at least 60 on the date that GetAge measures to.
        /// </summary>
        public override bool IsDOBComplete
        {
            get
            {
                // Example: under "SNR", a passenger whose 60th birthday falls one day after the
                // reference date gets age 59, so this returns false and GetErrorMessage shows
                // SeniorDOBWarning.
                return _dob != null && (BookingManager.Instance.Booking.DiscountCode != "SNR" || this.GetAge(_dob.Value) >= 60);
            }
        }
        #endregion

        #region StaticVariables


        /// <summary>
        /// Height shared by the text entries and by the second grid row in the phone field
        /// builders.
        /// </summary>
        int _defaultFieldHeightRequest = 40;

        /// <summary>
        /// Both mobile parts start empty. FullMobilePhoneNumber and the validators read them as
        /// typed.
        /// </summary>
        string _mobileIsdCode = string.Empty;
        string _mobileNumber = string.Empty;

        /// <summary>
        /// Emergency parts start empty. An empty emergency number means the emergency contact is
        /// treated as not supplied.
        /// </summary>
        string _emergencyPhoneIsdCode = string.Empty;


        /// <summary>
        /// Consent starts ticked; CreateNotificationField binds the check box to it.
        /// </summary>
        bool _NotificationCheckBox = true;

        string _emergencyPhoneAreaCode = string.Empty;
        string _emergencyPhoneNumber = string.Empty;

        /// <summary>
        /// Number rule for any dial code other than India's; IsMobilePhoneValid and GetErrorMessage
        /// both apply it.
        /// </summary>
        string _IntlphoneNumberRegex = @"^\d{4,13}$"; // 4-13 digits
        /// <summary>
        /// Exactly ten digits, applied only when MobileIsdCode is "91" or "+91".
        /// </summary>
        string _phoneNumberRegex = @"^\d{10,10}$";
        /// <summary>
        /// An optional leading plus and one to four digits, so both "+91" and "91" pass, while ""
        /// and "+12345" fail.
        /// </summary>
        string _phoneNumberCodeRegex = @"^(\+?\d{1,4})$";
        /// <summary>
        /// Same shape as the mobile dial-code rule, so emergency dial codes with or without the
        /// plus are accepted.
        /// </summary>
        string _emergencyIsdNumberRegex = @"^(\+?\d{1,4})$";
        /// <summary>
        /// Because zero digits are allowed, an empty area code passes.
        /// </summary>
        string _emergencyAreaNumberRegex = @"^\d{0,4}$"; // 0-4 digits
        /// <summary>
        /// Applied to the emergency number only when its dial code is "91" or "+91".
        /// </summary>
        string _emergencyPhoneNumberRegex = @"^\d{10,10}$";
        /// <summary>
        /// Rule for emergency numbers with any other dial code.
        /// </summary>
        string _emergencyIntlPhoneNumberRegex = @"^\d{4,13}$"; // 4-13 digits

        int _paxDetailsComponentTextSize = 18;
        /// <summary>
        /// Guards the two ISD popups. It is cleared while a popup push is awaited, so a second tap
        /// during that time opens nothing.
        /// </summary>
        public bool isdCodeTap = true;
        #endregion
        /// <summary>
        /// Runs once per passenger. It fills Countries and the nationality indices, builds this
        /// passenger's own wheelchair options, and seeds the phone pickers depending on whether a
        /// user is logged in.
        /// </summary>
        public GoPassengerViewModel()
        {
            // The mapper must exist before the country loop below calls Map.
            dataMap = DependencyService.Get<IClassMapping>();

            // Both indices start at -1 and change only if the loop meets India.
            SelectedNationalityIndex = -1;
            SelectedCountryIndex = -1;

            Countries = new List<ICountryViewModel>();
            List<Country> nationalities = new List<Country>();
            if (GoHelper.IndianNationalVisiblilty())
                nationalities = ResourcesManager.Instance.CountriesOrderedByName.Where(e => e.Code == "IN").ToList();
            else
                nationalities = ResourcesManager.Instance.CountriesOrderedByName;
            var countriesList = nationalities;
            var defaultNationality = "IN";
            // India is placed first and the remaining countries follow in name order. Both picker
            // indices therefore point at India, which is always added at position 0 when it
            // exists; if "IN" is absent both indices stay -1. Countries is filled from
            // `nationalities`, so a booking restricted to Indian nationals offers India alone.
            foreach (var country in countriesList.Where(x => x.Code == defaultNationality).Concat(countriesList.Where(y => y.Code != defaultNationality)))
            {
                if (country.Code == defaultNationality)
                {
                    SelectedCountryIndex = Countries.Count;
                    SelectedNationalityIndex = Countries.Count;
                }

                Countries.Add(dataMap.Map<ICountryViewModel>(country));
            }

            // NewInstance gives each passenger separate option state, so a wheelchair choice for
            // one passenger does not show up on another.
            _wheelChairOptions = DependencyService.Get<IWheelChairOptionsViewModel>(DependencyFetchTarget.NewInstance);
            _optionsViewModel = DependencyService.Get<IOptionsViewModel>(DependencyFetchTarget.NewInstance);
            _goResources = DependencyService.Get<IResources>();

            // OptionsViewModel must be assigned before SetWheelChairState, because that method
            // reads OptionsViewModel.CurrentOptionSelected.
            OptionsViewModel = initializeWheelChairOptions();
            SetWheelChairState(string.Empty);

            // A fresh info object per passenger. The NationalityCode and Gender setters copy their
            // values into it once it exists.
            Info = DependencyService.Get<IPassengerInfoViewModel>(DependencyFetchTarget.NewInstance);

            // Logged-in users get their stored numbers. Anonymous users get the default country's
            // dial code for both pickers.
            if (UserManager.Instance.IsLoggedIn)
            {
                IsBusy = true;
                // For the "UMNR" discount the mobile picker starts from the default country.
                // Otherwise it waits for a stored code sent by GoPassengersViewModel.
                if (BookingManager.Instance.Booking.DiscountCode == "UMNR")
                {
                    InitiateISDCodePickerMobileNuber();
                }
                else
                {
                    FillMobileISDCode();
                }

                // Blocks the constructor until fillEmergencyContactDetails returns control.
                // Because that method is async void, the wait ends at its first await, and the
                // rest of it finishes later.
                Task.Run(() =>
                {
                    fillEmergencyContactDetails();
                }).Wait();
                IsBusy = false;
            }
            else
            {
                InitiateISDCodePickerEmergencyNumber();
                InitiateISDCodePickerMobileNuber();
            }

        }

        /// <summary>
        /// Registers a handler for the "ISDAutoPopulate" message; its string argument is a stored
        /// dial code that PopulateMobileNumberISDPicker applies. Unsubscribing first means repeated
        /// calls leave a single handler.
        /// </summary>
        private void FillMobileISDCode()
        {
            MessagingCenter.Unsubscribe<GoPassengersViewModel, string>(this, "ISDAutoPopulate");
            MessagingCenter.Subscribe<GoPassengersViewModel, string>(this, "ISDAutoPopulate", (sender, args) =>
            {
                PopulateMobileNumberISDPicker(args);
            });
        }

        /// <summary>
        /// Sets the emergency picker to the current country's dial code, then listens for
        /// "EmergencyNumberISDCODE" messages from the popup. Each message replaces the dial code,
        /// the country name and the flag.
        /// </summary>
        private void InitiateISDCodePickerEmergencyNumber()
        {
            try
            {
                // GetCurrentContryISDCode comes from the statically imported GoHelper. If it
                // throws or returns null, control moves to the catch block, which only subscribes.
                ISDCode defaultISDCode = GetCurrentContryISDCode();
                SelectedDialCodeEmergeny = defaultISDCode.dial_code;
                EmergencyPhoneIsdCode = SelectedDialCodeEmergeny;
                SelectedCountryFlagImageForEmergencyNumberISD = defaultISDCode.code + ".png";
                SelectedCountryEmergency = defaultISDCode.name;
                //Unsubscribe the event to prevent mutilple binding
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "EmergencyNumberISDCODE");
                // Runs whenever the popup sends an emergency selection. It keeps the full ISDCode
                // and copies its dial code into both the displayed code and EmergencyPhoneIsdCode.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "EmergencyNumberISDCODE", (sender, arg) =>
                    {
                        SelectedISDCodeEmergency = arg;
                        SelectedDialCodeEmergeny = arg.dial_code;
                        EmergencyPhoneIsdCode = arg.dial_code;
                        SelectedCountryEmergency = arg.name;
                        // "DO" gets its own flag file name; every other code becomes CODE.png.
                        if (arg.code.ToUpper() == "DO")
                        {
                            SelectedCountryFlagImageForEmergencyNumberISD = "DOFLAG.png";
                            return;
                        }
                        SelectedCountryFlagImageForEmergencyNumberISD = arg.code.ToUpper() + ".png";
                    });
            }
            catch (Exception e)
            {
                // The exception is reported and the subscription is still made, so later popup
                // choices keep working without the defaults.
                GoAppCenter.Instance.SendException(e);
                //Unsubscribe the event to prevent mutilple binding
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "EmergencyNumberISDCODE");
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "EmergencyNumberISDCODE", (sender, arg) =>
                {
                    SelectedISDCodeEmergency = arg;
                    SelectedDialCodeEmergeny = arg.dial_code;
                    // This handler drops the first character of the dial code; for example "+91"
                    // becomes "91". Validation accepts either form because the ISD rule allows an
                    // optional plus and the India checks test both "91" and "+91".
                    EmergencyPhoneIsdCode = arg.dial_code.Substring(1, arg.dial_code.Length - 1);
                    SelectedCountryEmergency = arg.name;
                    if (arg.code.ToUpper() == "DO")
                    {
                        SelectedCountryFlagImageForEmergencyNumberISD = "DOFLAG.png";
                        return;
                    }
                    SelectedCountryFlagImageForEmergencyNumberISD = arg.code.ToUpper() + ".png";
                });
            }
        }

        /// <summary>
        /// Applies a stored emergency dial code to the picker and resubscribes to popup selections.
        /// An empty code falls back to InitiateISDCodePickerEmergencyNumber, and IsBusy is set for
        /// the duration.
        /// </summary>
        private void PopulateEmergencyNumberISDCodePicker(string StoredEmergencyISDCode)
        {
            IsBusy = true;
            try
            {
                if (!string.IsNullOrEmpty(StoredEmergencyISDCode))
                {
                    List<ISDCode> codes = GoResourceManager.GoInstance.ISDCodes;
                    // The stored code is normalised to the list's plus-prefixed form; for example
                    // "91" becomes "+91".
                    if (!StoredEmergencyISDCode.Contains("+"))
                    {
                        StoredEmergencyISDCode = StoredEmergencyISDCode.Insert(0, "+");
                    }
                    // With one or no loaded codes, nothing is set and no handler is registered.
                    if (codes.Count > 1)
                    {
                        var emergencyNumberISDCode =
                            codes.Where(x => x.dial_code == StoredEmergencyISDCode);
                        // When no code in the list matches, the shown dial code becomes empty.
                        // EmergencyPhoneIsdCode still takes the normalised stored value.
                        SelectedDialCodeEmergeny = emergencyNumberISDCode?.FirstOrDefault()?.dial_code?.ToString() ?? "";
                        EmergencyPhoneIsdCode = StoredEmergencyISDCode;
                        SelectedCountryFlagImageForEmergencyNumberISD =
                            codes.Where(x => x.dial_code == StoredEmergencyISDCode)?.FirstOrDefault()?.code?.ToString() ??
                            ".png";
                        SelectedCountryEmergency =
                            codes.Where(x => x.dial_code == StoredEmergencyISDCode)?.FirstOrDefault()?.name?.ToString() ??
                            "";
                        //Unsubscribe the event to prevent mutilple binding
                        MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "EmergencyNumberISDCODE");
                        MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "EmergencyNumberISDCODE", (sender, arg) =>
                        {
                            SelectedISDCodeEmergency = arg;
                            SelectedDialCodeEmergeny = arg.dial_code;
                            EmergencyPhoneIsdCode = arg.dial_code;
                            SelectedCountryEmergency = arg.name;
                            if (arg.code.ToUpper() == "DO")
                            {
                                SelectedCountryFlagImageForEmergencyNumberISD = "DOFLAG.png";
                                return;
                            }
                            SelectedCountryFlagImageForEmergencyNumberISD = arg.code.ToUpper() + ".png";
                        });
                    }
                }
                else
                {
                    // No stored code, so the defaults and the handler come from the initial setup.
                    InitiateISDCodePickerEmergencyNumber();
                }
            }
            catch (Exception)
            {
                //Unsubscribe the event to prevent mutilple binding
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "EmergencyNumberISDCODE");
                // Exception path: it only subscribes, and stores the dial code without its first
                // character, as the catch in InitiateISDCodePickerEmergencyNumber does.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "EmergencyNumberISDCODE", (sender, arg) =>
                {
                    SelectedISDCodeEmergency = arg;
                    SelectedDialCodeEmergeny = arg.dial_code;
                    EmergencyPhoneIsdCode = arg.dial_code.Substring(1, arg.dial_code.Length - 1);
                    SelectedCountryEmergency = arg.name;
                    if (arg.code.ToUpper() == "DO")
                    {
                        SelectedCountryFlagImageForEmergencyNumberISD = "DOFLAG.png";
                        return;
                    }
                    SelectedCountryFlagImageForEmergencyNumberISD = arg.code.ToUpper() + ".png";
                });
            }
            IsBusy = false;
        }
        /// <summary>
        /// Mobile counterpart of InitiateISDCodePickerEmergencyNumber. It listens on
        /// "IsdSelectedItemSend", and both of its handlers keep the dial code with its plus.
        /// </summary>
        private void InitiateISDCodePickerMobileNuber()
        {
            try
            {
                ISDCode defaultISDCode = GetCurrentContryISDCode();
                SelectedDialCodeMobileNumber = defaultISDCode.dial_code;
                MobileIsdCode = SelectedDialCodeMobileNumber;
                SelectedCountryFlagImageForMobileNumberISDCode = defaultISDCode.code + ".png";
                SelectedCountryMobileNumber = defaultISDCode.name;
                //Unsubscribe the event to prevent mutilple binding
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                // Applies the popup's mobile selection. Setting MobileIsdCode to an empty dial
                // code would be replaced by "+91" in that property's setter.
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                    {

                        SelectedISDCodeMobileNumber = arg;
                        SelectedDialCodeMobileNumber = arg.dial_code;
                        MobileIsdCode = arg.dial_code;
                        SelectedCountryMobileNumber = arg.name;
                        if (arg.code.ToUpper() == "DO")
                        {
                            SelectedCountryFlagImageForMobileNumberISDCode = "DOFLAG.png";
                            return;
                        }
                        SelectedCountryFlagImageForMobileNumberISDCode = arg.code.ToUpper() + ".png";
                    });
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                //Unsubscribe the event to prevent mutilple binding
                MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                {
                    SelectedISDCodeMobileNumber = arg;
                    SelectedDialCodeMobileNumber = arg.dial_code;
                    MobileIsdCode = arg.dial_code;
                    SelectedCountryMobileNumber = arg.name;
                    if (arg.code.ToUpper() == "DO")
                    {
                        SelectedCountryFlagImageForMobileNumberISDCode = "DOFLAG.png";
                        return;
                    }
                    SelectedCountryFlagImageForMobileNumberISDCode = arg.code.ToUpper() + ".png";
                });
            }
        }
        /// <summary>
        /// Applies a stored mobile dial code that arrives through the "ISDAutoPopulate" message. An
        /// empty code falls back to InitiateISDCodePickerMobileNuber.
        /// </summary>
        private void PopulateMobileNumberISDPicker(string StoredMobileISDCode)
        {
            IsBusy = true;
            try
            {
                if (!string.IsNullOrEmpty(StoredMobileISDCode))
                {
                    List<ISDCode> codes = GoResourceManager.GoInstance.ISDCodes;
                    // Adds the plus the code list uses; for example "971" becomes "+971".
                    if (!StoredMobileISDCode.Contains("+"))
                    {
                        StoredMobileISDCode = StoredMobileISDCode.Insert(0, "+");
                    }
                    if (codes.Count > 1)
                    {
                        // Each lookup falls back to India on its own when nothing matches: "+91",
                        // "IN.png" and "India".
                        SelectedDialCodeMobileNumber =
                            codes.Where(x => x.dial_code == StoredMobileISDCode)?.FirstOrDefault()?.dial_code?.ToString() ??
                            "+91";
                        MobileIsdCode = SelectedDialCodeMobileNumber;
                        SelectedCountryFlagImageForMobileNumberISDCode =
                            codes.Where(x => x.dial_code == StoredMobileISDCode)?.FirstOrDefault()?.code?.ToString() ??
                            "IN.png";
                        SelectedCountryMobileNumber =
                            codes.Where(x => x.dial_code == StoredMobileISDCode)?.FirstOrDefault()?.name?.ToString() ??
                            "India";
                        //Unsubscribe the event to prevent mutilple binding
                        MessagingCenter.Unsubscribe<IsdCodePopUpViewModel, string>(this, "IsdSelectedItemSend");
                        MessagingCenter.Subscribe<IsdCodePopUpViewModel, ISDCode>(this, "IsdSelectedItemSend", (sender, arg) =>
                        {

                            SelectedISDCodeMobileNumber = arg;
                            SelectedDialCodeMobileNumber = arg.dial_code;
                            MobileIsdCode = arg.dial_code;
                            SelectedCountryMobileNumber = arg.name;
                            if (arg.code.ToUpper() == "DO")
                            {
                                SelectedCountryFlagImageForMobileNumberISDCode = "DOFLAG.png";
                                return;
                            }
                            SelectedCountryFlagImageForMobileNumberISDCode = arg.code.ToUpper() + ".png";
                        });
                    }
                }
                else
                {
                    InitiateISDCodePickerMobileNuber();
                }
            }
            catch (Exception e)
            {
                // The exception is only reported here; no handler is registered on this path.
                GoAppCenter.Instance.SendException(e);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Replaced with a new instance by initializeContactEntries each time the contact section
        /// is built.
        /// </summary>
        public GstViewModel GstPassenger { get; internal set; }
        /// <summary>
        /// Loads the user's stored numbers and applies the last one with type 2 to the emergency
        /// fields, then configures the emergency picker. If the request fails or throws, the picker
        /// gets the defaults.
        /// </summary>
        private async void fillEmergencyContactDetails()
        {
            try
            {
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var baggageWindowVmResult = (await _goResourceService.GetWorkPhoneNumber());
                if (baggageWindowVmResult?.DidSucceed == true)
                {
                    // Only the last matching entry is used. If none exists, the emergency fields
                    // keep their current values.
                    var number = baggageWindowVmResult.ResponseObject
                        .Where(e => e.type == 2)
                        .LastOrDefault();
                    if (number != null)
                    {
                        // The stored number is split on dashes into dial code, area code and
                        // number. For example "+91-0120-9876543210" gives "+91", "0120" and
                        // "9876543210". A value with fewer than three parts throws here, and the
                        // catch falls back to the defaults.
                        string[] result = number.number.Split(new char[] { '-' });
                        EmergencyPhoneIsdCode = result[0] ?? "";
                        EmergencyPhoneAreaCode = result[1] ?? "";
                        EmergencyPhoneNumber = result[2] ?? "";
                    }
                    // This runs whether or not a number was found. An empty EmergencyPhoneIsdCode
                    // sends PopulateEmergencyNumberISDCodePicker to the default setup.
                    PopulateEmergencyNumberISDCodePicker(EmergencyPhoneIsdCode);
                }
                else
                {
                    InitiateISDCodePickerEmergencyNumber();
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                InitiateISDCodePickerEmergencyNumber();
            }
        }
        private bool _isPassengerAvailable = true;

        /// <summary>
        /// Starts true; this class only stores it and raises change notification.
        /// </summary>
        public bool IsPassengerAvailable
        {
            get => _isPassengerAvailable;
            set => SetObservableProperty(ref _isPassengerAvailable, value);
        }

        public List<GoPassenger> Passengers
        {
            get => goPassengers;
            set => SetObservableProperty(ref goPassengers, value);
        }
        public List<GoPassenger> goPassengers;
        /// <summary>
        /// Adds a 32-character limit and a non-empty check to the base rule. The setter passes
        /// straight through to the base.
        /// </summary>
        public override bool IsFirstNameComplete
        {
            get
            {
                return (!string.IsNullOrEmpty(FirstName) && FirstName.Length <= 32 && base.IsFirstNameComplete);
            }
            set => base.IsFirstNameComplete = value;
        }

        public override bool IsLastNameComplete
        {
            // Same rule for the last name: non-empty, at most 32 characters, and the base check.
            get { return (!string.IsNullOrEmpty(LastName) && LastName.Length <= 32 && base.IsLastNameComplete); }
            set => base.IsLastNameComplete = value;
        }

        /// <summary>
        /// A new object on every read, pairing this passenger's key with the current wheelchair
        /// code, which is null when none is chosen.
        /// </summary>
        public PassengerWheelChair PassengerWheelChair
        {
            get
            {
                return new PassengerWheelChair
                {
                    PassengerKey = PassengerKey,
                    WheelChairCode = WheelChairSelected
                };
            }
        }

        /// <summary>
        /// Kept alongside SelectedNationalityIndex. The constructor points both at India when it is
        /// present.
        /// </summary>
        public int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetObservableProperty(ref _selectedCountryIndex, value);
        }

        /// <summary>
        /// Dial code and number joined by a dash; for example "+91" and "9876543210" give
        /// "+91-9876543210".
        /// </summary>
        public string FullMobilePhoneNumber => string.Join("-", MobileIsdCode, MobileNumber);

        /// <summary>
        /// Always three parts, so an empty area code leaves two dashes together, as in
        /// "+91--9876543210".
        /// </summary>
        public string FullEmergencyPhoneNumber =>
            string.Join("-", EmergencyPhoneIsdCode, EmergencyPhoneAreaCode, EmergencyPhoneNumber);

        /// <summary>
        /// Returns the message for the first failed check, in order: title, names, DOB, gender,
        /// email, nationality, mobile, emergency, then equal numbers. An empty string means nothing
        /// failed.
        /// </summary>
        public override string GetErrorMessage
        {
            get
            {
                if (!IsTitleComplete)
                {
                    return _goResources.GetString("TitleWarning");
                }

                if (!IsFirstNameComplete)
                {
                    return _goResources.GetString("FirstNameWarning");
                }

                if (!IsLastNameComplete)
                {
                    return _goResources.GetString("LastNameWarning");
                }

                if (!IsDOBComplete)
                {
                    // The senior wording is chosen only for the "SNR" discount, where
                    // IsDOBComplete also requires age 60.
                    if (BookingManager.Instance.Booking.DiscountCode != "SNR")
                        return _goResources.GetString("DOBWarning");
                    else
                        return _goResources.GetString("SeniorDOBWarning");
                }

                // Only Male or Female pass here; the base IsGenderValid check follows.
                if (!(Gender == Gender.Male || Gender == Gender.Female))
                {
                    return _goResources.GetString("GenderWarning");
                }

                if (!IsGenderValid)
                {
                    return _goResources.GetString("GenderWarning");
                }

                if (!IsEmailValid)
                {
                    return _goResources.GetString("EmailWarning");
                }

                if (string.IsNullOrWhiteSpace(NationalityCode))
                {
                    return _goResources.GetString("NationalityWarning");

                }

                // Nulls become empty strings before the regex calls, which would throw on null.
                // These assignments go through the setters, so the MobileIsdCode setter turns ""
                // into "+91".
                MobileIsdCode = MobileIsdCode ?? "";
                MobileNumber = MobileNumber ?? "";
                EmergencyPhoneIsdCode = EmergencyPhoneIsdCode ?? "";
                EmergencyPhoneAreaCode = EmergencyPhoneAreaCode ?? "";
                EmergencyPhoneNumber = EmergencyPhoneNumber ?? "";

                // Each phone message is formatted with the length of the offending value, using 0
                // when the value is empty.
                if (!Regex.IsMatch(MobileIsdCode, _phoneNumberCodeRegex))
                {
                    return  string.Format(_goResources.GetString("MobileIsdCodeWarning"),
                        string.IsNullOrEmpty(MobileIsdCode) ? 0 : MobileIsdCode.Length);

                }

                // The India wording appears only when the ten-digit rule fails under "91" or
                // "+91". Other dial codes fall through to the 4-13 digit rule. For example, "+44"
                // with "12345" passes both checks.
                if (!Regex.IsMatch(MobileNumber, _phoneNumberRegex))
                {
                    if (MobileIsdCode == "91" || MobileIsdCode == "+91")
                    {
                        return string.Format(_goResources.GetString("MobileIndiaPhoneWarning"),
                            string.IsNullOrEmpty(MobileNumber) ? 0 : MobileNumber.Length);
                    }
                }

                // Under India, a number that passes the ten-digit rule also passes this one, so
                // this check only fires for other dial codes.
                if (!Regex.IsMatch(MobileNumber, _IntlphoneNumberRegex))
                {
                    return string.Format(_goResources.GetString("MobilePhoneWarning"),
                        string.IsNullOrEmpty(MobileNumber) ? 0 : MobileNumber.Length);
                }

                if (!Regex.IsMatch(EmergencyPhoneIsdCode, _emergencyIsdNumberRegex))
                {
                    return string.Format(_goResources.GetString("EmergencyIsdNumberWarning"),
                        string.IsNullOrEmpty(EmergencyPhoneIsdCode) ? 0 : EmergencyPhoneIsdCode.Length);
                }

                if (!Regex.IsMatch(EmergencyPhoneAreaCode, _emergencyAreaNumberRegex))
                {
                    return String.Format(_goResources.GetString("EmergencyAreaNumberWarning"),
                        string.IsNullOrEmpty(EmergencyPhoneAreaCode) ? 0 : EmergencyPhoneAreaCode.Length);
                }

                // The emergency number is optional. When it is empty, the number checks below are
                // skipped, although the dial code and area code above are still checked.
                if (!string.IsNullOrEmpty(EmergencyPhoneNumber) &&
                    !Regex.IsMatch(EmergencyPhoneNumber, _emergencyPhoneNumberRegex))
                {
                    if (EmergencyPhoneIsdCode == "91" || EmergencyPhoneIsdCode == "+91")
                    {
                        return string.Format(_goResources.GetString("EmergencyIndiaPhoneWarning"),
                            string.IsNullOrEmpty(EmergencyPhoneNumber) ? 0 : EmergencyPhoneNumber.Length);

                    }
                }

                // Same rule as IsEmergencyPhoneValid for non-India dial codes.
                if (!string.IsNullOrEmpty(EmergencyPhoneNumber) &&
                    !Regex.IsMatch(EmergencyPhoneNumber, _emergencyIntlPhoneNumberRegex))
                {
                    return string.Format(_goResources.GetString("EmergencyPhoneNumberWarning"),
                        String.IsNullOrEmpty(EmergencyPhoneNumber) ? 0 : EmergencyPhoneNumber.Length);
                }

                // The three emergency parts must total fewer than 20 characters. For example
                // "+1234" (5) plus "1234" (4) plus an 11-digit number gives 20, which triggers
                // this warning even though each part is valid on its own.
                if (!string.IsNullOrEmpty(EmergencyPhoneNumber) && (EmergencyPhoneIsdCode.Length +
                                                                    EmergencyPhoneAreaCode.Length +
                                                                    EmergencyPhoneNumber.Length >= 20))
                {
                    return string.Format(_goResources.GetString("EmergencyPhoneNumberLengthWarning"),
                        (EmergencyPhoneIsdCode.Length + EmergencyPhoneAreaCode.Length + EmergencyPhoneNumber.Length));

                }

                // Blocks an emergency number identical to the mobile number once dashes are
                // ignored.
                if (IsContactNumberAndEmergencyNumberEqual)
                {
                    return _goResources.GetString("ContactNumbersWarning");
                }

                return "";
            }
        }

        /// <summary>
        /// The non-short-circuit &amp; evaluates both sides, so the contact checks run even when
        /// the base check already fails.
        /// </summary>
        public override bool IsComplete =>
            base.IsComplete
            & AreContactFieldsValid;


        /// <summary>
        /// Completeness without the contact fields, as checked by the base class alone.
        /// </summary>
        public bool IsSavePassengerComplete =>
            base.IsComplete;

        /// <summary>
        /// Mirrors the phone and email parts of GetErrorMessage as a single flag, and applies only
        /// to the passenger given the contact section.
        /// </summary>
        public bool AreContactFieldsValid =>
            !_shouldValidateContactFields
            || (IsEmailValid
            && IsMobilePhoneValid
            && IsEmergencyPhoneValid
            && !IsContactNumberAndEmergencyNumberEqual);

        /// <summary>
        /// Address checks require non-blank text; the country check requires the picker to have
        /// produced a code.
        /// </summary>
        public bool IsCityValid => !string.IsNullOrWhiteSpace(City);

        public bool IsCountryValid => !string.IsNullOrEmpty(SelectedCountryCode);

        public bool IsPostalCodeValid => !string.IsNullOrWhiteSpace(PostalCode);

        public bool IsStreetAddressValid => !string.IsNullOrWhiteSpace(StreetAddress);

        /// <summary>
        /// Both parts must be non-empty. India requires exactly ten digits, and any other dial code
        /// requires 4 to 13. For example "+91" with "98765" is invalid, while "+44" with "98765" is
        /// valid.
        /// </summary>
        public bool IsMobilePhoneValid
        {
            get
            {
                if (String.IsNullOrEmpty(MobileIsdCode) || (String.IsNullOrEmpty(MobileNumber)))
                {
                    return false;
                }

                if (MobileIsdCode == "91" || MobileIsdCode == "+91")
                {
                    return Regex.IsMatch(MobileNumber, _phoneNumberRegex);
                }

                return Regex.IsMatch(MobileNumber, _IntlphoneNumberRegex);
            }
        }

        /// <summary>
        /// An empty emergency number counts as valid. Otherwise every part must match its rule and
        /// the combined length must stay below 20. Reading this property also replaces null parts
        /// with empty strings through their setters.
        /// </summary>
        public bool IsEmergencyPhoneValid
        {
            get
            {
                EmergencyPhoneIsdCode = EmergencyPhoneIsdCode ?? string.Empty;
                EmergencyPhoneAreaCode = EmergencyPhoneAreaCode ?? string.Empty;
                EmergencyPhoneNumber = EmergencyPhoneNumber ?? string.Empty;
                if (!String.IsNullOrEmpty(EmergencyPhoneNumber))
                {
                    var totalLength = EmergencyPhoneIsdCode.Length + EmergencyPhoneAreaCode.Length +
                                      EmergencyPhoneNumber.Length;
                    return Regex.IsMatch(EmergencyPhoneIsdCode, _emergencyIsdNumberRegex)
                           && Regex.IsMatch(EmergencyPhoneAreaCode, _emergencyAreaNumberRegex)
                           && Regex.IsMatch(EmergencyPhoneNumber,
                               (EmergencyPhoneIsdCode == "91" || EmergencyPhoneIsdCode == "+91")
                                   ? _emergencyPhoneNumberRegex
                                   : _emergencyIntlPhoneNumberRegex) && totalLength < 20;
                }

                return true;
            }
        }

        /// <summary>
        /// Written by the EmailValidatorBehavior binding that CreateEmailField sets up. It stays
        /// false for passengers without the email field.
        /// </summary>
        public bool IsEmailValid
        {
            get => _isEmailValid;
            set => SetObservableProperty(ref _isEmailValid, value);
        }

        /// <summary>
        /// Compares after removing dashes. For example, a mobile of "+91" and "9876543210" equals
        /// an emergency number of "+91", "" and "9876543210", because both become "+919876543210".
        /// </summary>
        public bool IsContactNumberAndEmergencyNumberEqual =>
            FullMobilePhoneNumber.Replace("-", "") == FullEmergencyPhoneNumber.Replace("-", "");

        /// <summary>
        /// Every assignment refreshes the wheelchair labels and check mark, even when the value has
        /// not changed.
        /// </summary>
        public string WheelChairSelected
        {
            get => _wheelChairSelected;
            set
            {
                SetObservableProperty(ref _wheelChairSelected, value);
                SetWheelChairState(_wheelChairSelected);
            }
        }

        /// <summary>
        /// Both texts and the check mark are set only by SetWheelChairState; the row built by
        /// createWheelChairPicker binds to them.
        /// </summary>
        public string RequireAWheelChairText
        {
            get => _requireAWheelChairText;
            private set => SetObservableProperty(ref _requireAWheelChairText, value);
        }

        public string WheelChairSelectedText
        {
            get => _wheelChairSelectedText;
            private set => SetObservableProperty(ref _wheelChairSelectedText, value);
        }

        public bool HasWheelChairSelected
        {
            get => _hasWheelChairSelected;
            private set => SetObservableProperty(ref _hasWheelChairSelected, value);
        }

        /// <summary>
        /// Holds the options built by initializeWheelChairOptions. Its SetSelectedOptionValue
        /// callback writes back to WheelChairSelected.
        /// </summary>
        public IOptionsViewModel OptionsViewModel { get; set; }

        public int SelectedNationalityIndex
        {
            get => selectedNationalityIndex;
            set => SetObservableProperty(ref selectedNationalityIndex, value);
        }

        /// <summary>
        /// Filled once in the constructor. Picker indices in createNationalityPicker and the
        /// selection handlers index into this list directly.
        /// </summary>
        public List<ICountryViewModel> Countries
        {
            get => countries;
            private set => SetObservableProperty(ref countries, value);
        }

        /// <summary>
        /// Each change is mirrored to Info.Nationality when Info exists.
        /// </summary>
        public string NationalityCode
        {
            get => nationalityCode;
            set => SetObservableProperty(ref nationalityCode, value,
                onChanged: () =>
                {
                    if (Info != null)
                    {
                        Info.Nationality = nationalityCode;
                    }
                });
        }

        /// <summary>
        /// Each change is mirrored to Info.Gender when Info exists.
        /// </summary>
        public Gender Gender
        {
            get => gender;
            set => SetObservableProperty(ref gender, value,
                onChanged: () =>
                {
                    if (Info != null)
                    {
                        Info.Gender = gender;
                    }
                });
        }

        /// <summary>
        /// Set by OnCountryPickerSelectedIndexChanged, with an empty string for no selection.
        /// </summary>
        public string SelectedCountryCode
        {
            get => _selectedCountryCode;
            set => SetObservableProperty(ref _selectedCountryCode, value);
        }

        public string StreetAddress
        {
            get => _streetAddress;
            set => SetObservableProperty(ref _streetAddress, value);
        }

        public string City
        {
            get => _city;
            set => SetObservableProperty(ref _city, value);
        }

        public string PostalCode
        {
            get => _postalCode;
            set => SetObservableProperty(ref _postalCode, value);
        }

        /// <summary>
        /// When a new value is null or empty, the onChanged callback assigns "+91" through this
        /// same setter, so clearing the code restores India's.
        /// </summary>
        public string MobileIsdCode
        {
            get => _mobileIsdCode;
            set => SetObservableProperty(ref _mobileIsdCode, value,
                onChanged: () =>
                {
                    if (string.IsNullOrEmpty(MobileIsdCode))
                    {
                        MobileIsdCode = "+91";
                    }
                });
        }

        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetObservableProperty(ref _mobileNumber, value);
        }

        public string Email
        {
            get => _email;
            set => SetObservableProperty(ref _email, value);
        }

        /// <summary>
        /// May hold the dial code with or without its plus, depending on which path set it.
        /// </summary>
        public string EmergencyPhoneIsdCode
        {
            get => _emergencyPhoneIsdCode;
            set => SetObservableProperty(ref _emergencyPhoneIsdCode, value);
        }

        public string EmergencyPhoneAreaCode
        {
            get => _emergencyPhoneAreaCode;
            set => SetObservableProperty(ref _emergencyPhoneAreaCode, value);
        }

        public string EmergencyPhoneNumber
        {
            get => _emergencyPhoneNumber;
            set => SetObservableProperty(ref _emergencyPhoneNumber, value);
        }
        /// <summary>
        /// Two-way target of the consent check box.
        /// </summary>
        public bool NotificationCheckBox
        {
            get => _NotificationCheckBox;
            set => SetObservableProperty(ref _NotificationCheckBox, value);
        }
        #region Renders

        /// <summary>
        /// Adds this app's rows under the base layout. The first adult, or the first child in a
        /// "UMNR" booking, also gets the contact rows. The _view and entry fields it sets are read
        /// by the builders it calls.
        /// </summary>
        public override StackLayout BuildPassengerDetailsComponent(IPassengerDetailsComponent view)
        {
            StackLayout layout = base.BuildPassengerDetailsComponent(view);
            // This must be set before createGenderPicker runs, because that method reads
            // _view.titlePicker and writes _view.GenderPicker.
            _view = view as IGoPassengerDetailsComponent;
            layout.Children.Add(UIHelper.CreateSeperator());
            // Only the passenger at TypeIndex 0 starts on the default nationality.
            layout.Children.Add(createNationalityPicker(TypeIndex == 0));

            BoxView GenderSeperator = UIHelper.CreateSeperator();

            layout.Children.Add(GenderSeperator); ;
            layout.Children.Add(createGenderPicker(GenderSeperator));

            //check for 4th adult for hiding wheelchair option
            var wheelChairOptionHide = false;
            try
            {
                // The passenger's position in the booking's list. A key that is not found gives
                // -1, which also counts as below 4.
                int adultIndex = BookingManager.Instance.Passengers.ToList().FindIndex(e => e.Key == PassengerKey);
                if (adultIndex < 4)
                {
                    wheelChairOptionHide = true;
                }

            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            // Infants never get the wheelchair row, and other passengers get it only at positions
            // 0 to 3.
            if (PaxType.TypeCode != PaxTypes_INFANT & wheelChairOptionHide)
            {
                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(createWheelChairPicker());
            }

            if (TypeIndex == 0 && PaxType.TypeCode == "ADT")
            {
                // Enables the contact rules in AreContactFieldsValid, then creates the controls
                // that the builders below configure.
                _shouldValidateContactFields = true;
                initializeContactEntries();

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateMobilePhoneField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateEmailField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateEmergencyPhoneNumberField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateNotificationField());

                layout.Children.Add(UIHelper.CreateSeperator());
                // The GST block is added only when GST is enabled.
                if (GstViewModel.IsGstEnabled)
                {
                    layout.Children.Add(new GSTComponent());
                }
            }
            else if (TypeIndex == 0 && PaxType.TypeCode == "CHD" && BookingManager.Instance.Booking.DiscountCode == "UMNR")
            {
                // Same contact section for the first child of an unaccompanied-minor booking.
                _shouldValidateContactFields = true;
                initializeContactEntries();

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateMobilePhoneField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateEmailField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateEmergencyPhoneNumberField());

                layout.Children.Add(UIHelper.CreateSeperator());
                layout.Children.Add(CreateNotificationField());
                layout.Children.Add(UIHelper.CreateSeperator());
                if (GstViewModel.IsGstEnabled)
                {
                    layout.Children.Add(new GSTComponent());
                }
            }

            return layout;
        }

        /// <summary>
        /// When a title is picked, the gender picker is set from that title's gender. The gender
        /// row is shown only for "DR", since other titles already imply a gender.
        /// </summary>
        void initializeGenderAutoSelection(ICustomPicker titlePicker, ICustomPicker genderPicker, BoxView GenderSeperator)
        {
            titlePicker.SelectedIndexChanged += (object sender, EventArgs args) =>
            {
                try
                {
                    if (SelectedTitleIndex >= 0)
                    {
                        // The title is found by matching the picker's displayed description. A
                        // title without a gender leaves both pickers unchanged. Duplicate
                        // descriptions make SingleOrDefault throw, and the catch reports it.
                        var selectedTitle = Titles.SingleOrDefault(t => t.Description == titlePicker.Items[SelectedTitleIndex].ToString());
                        var selectedGender = selectedTitle?.Gender;

                        if (selectedGender == null)
                        {
                            return;
                        }
                        if (selectedTitle.TitleKey == "DR")
                        {
                            GenderSeperator.IsVisible = true;
                            genderPicker.IsVisible = true;
                        }
                        else
                        {
                            GenderSeperator.IsVisible = false;
                            genderPicker.IsVisible = false;
                        }

                        // The gender picker holds enum names, so the title's gender is located by
                        // name. A name that is not in the list leaves the selection unchanged.
                        var itemIndex = genderPicker.Items.IndexOf(Enum.GetName(typeof(Gender), selectedGender));

                        if (itemIndex >= 0)
                        {
                            genderPicker.SelectedIndex = itemIndex;
                        }
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            };
        }

        #endregion
        #region NavigationBasedEntries
        /// <summary>
        /// Configures the street address entry created by initializeContactEntries, binds it
        /// two-way to StreetAddress and hands it to the view.
        /// </summary>
        public View CreateStreetAddressField()
        {
            _streetAddressEntry.HeightRequest = _defaultFieldHeightRequest;
            _streetAddressEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _streetAddressEntry.Placeholder = _goResources.GetString("GoStreetAddressText");
            _streetAddressEntry.SetBinding(Entry.TextProperty, nameof(StreetAddress), BindingMode.TwoWay);
            _view.StreetAddressEntry = _streetAddressEntry;

            return _streetAddressEntry;
        }

        /// <summary>
        /// City fills the remaining width, then a 1-unit separator, then a fixed 130-unit postal
        /// code column. Both entries must already exist from initializeContactEntries.
        /// </summary>
        public View CreateCityPostalCodeField()
        {
            var gridLayout = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 1,
                ColumnDefinitions =
                {
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                  new ColumnDefinition { Width = new GridLength(130, GridUnitType.Absolute) }
                }
            };

            _cityEntry.HeightRequest = _defaultFieldHeightRequest;
            _cityEntry.Placeholder = GetResourceString("City");

            _postalCodeEntry.HeightRequest = _defaultFieldHeightRequest;
            _postalCodeEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _postalCodeEntry.Placeholder = _goResources.GetString("GoPostCodeText");
            _postalCodeEntry.Margin = new Thickness(10, 0, 0, 0);

            _cityEntry.SetBinding(Entry.TextProperty, nameof(City), BindingMode.TwoWay);
            _postalCodeEntry.SetBinding(Entry.TextProperty, nameof(PostalCode), BindingMode.TwoWay);

            gridLayout.AddChild(_cityEntry, 0, 0, 1);
            gridLayout.AddChild(UIHelper.CreateVerticalSeperator(), 0, 1, 1);
            gridLayout.AddChild(_postalCodeEntry, 0, 2);
            _view.PostalCodeEntry = _postalCodeEntry;
            _view.CityEntry = _cityEntry;

            return gridLayout;
        }

        /// <summary>
        /// The entry is bound two-way to Email. A validation behavior reports the result into
        /// IsEmailValid, which GetErrorMessage and AreContactFieldsValid read.
        /// </summary>
        public View CreateEmailField()
        {
            _emailEntry.Placeholder = _goResources.GetString("GoEmailText");
            _emailEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _emailEntry.HeightRequest = _defaultFieldHeightRequest;

            // Add Email validation behavior to the entry
            var emailValidator = new EmailValidatorBehavior();
            emailValidator.SetBinding(EmailValidatorBehavior.IsValidProperty, nameof(IsEmailValid), BindingMode.Default);

            _emailEntry.SetBinding(Entry.TextProperty, nameof(Email), BindingMode.TwoWay);
            _emailEntry.Behaviors.Add(emailValidator);
            // Behaviors do not inherit the entry's binding context, so the validator needs this
            // set for its IsEmailValid binding to resolve.
            emailValidator.BindingContext = this;
            _view.EmailEntry = _emailEntry;

            return _emailEntry;
        }

        /// <summary>
        /// Row 0 holds the label across all columns. Row 1 holds the tappable dial-code picker, a
        /// separator and the number entry, with the number twice as wide as the picker.
        /// </summary>
        public View CreateMobilePhoneField()
        {
            var gridLayout = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 1,
                RowSpacing = 1,
                RowDefinitions =
                {
                  new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                  new RowDefinition { Height = _defaultFieldHeightRequest }
                },
                ColumnDefinitions =
                {
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                  new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
                }
            };

            var label = new Label
            {
                Text = _goResources.GetString("GoMobilePhoneText"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 12,
                Margin = new Thickness(0, 0, 0, 0)
            };

            _mobilePhoneEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _mobilePhoneEntry.Placeholder = _goResources.GetString("GoNumberText");
            _mobilePhoneEntry.HeightRequest = _defaultFieldHeightRequest;
            _mobilePhoneEntry.Margin = new Thickness(10, 0, 0, 0);
            _mobilePhoneEntry.SetBinding(Entry.TextProperty, nameof(MobileNumber), BindingMode.TwoWay);
            gridLayout.AddChild(label, 0, 0, 1, gridLayout.ColumnDefinitions.Count);
            gridLayout.AddChild(CreateStackLayoutForIsdCodePickerMobileNumber(), 1, 0);
            gridLayout.AddChild(UIHelper.CreateVerticalSeperator(), 1, 1);
            gridLayout.AddChild(_mobilePhoneEntry, 1, 2);
            try
            {
                // The length limit is set on focus from the current dial code, matching the regex
                // limits: 10 for India and 13 otherwise.
                _mobilePhoneEntry.Focused += async (s, e) =>
                {
                    if (MobileIsdCode == "91" || MobileIsdCode == "+91")
                    {
                        _mobilePhoneEntry.MaxLength = 10;
                    }
                    else
                    {
                        _mobilePhoneEntry.MaxLength = 13;
                    }
                };
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            try
            {
                // The dial-code entry gets its digit behavior and is passed to the view, but it is
                // not placed in this grid.
                _mobileIsdCodeEntry.Behaviors.Add(new NumberValidationBehavior(NumberType.Isdcode));
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            _view.MobileNumberEntry = _mobilePhoneEntry;
            _view.MobileIsdCodeEntry = _mobileIsdCodeEntry;

            return gridLayout;
        }

        /// <summary>
        /// Flag, dial code and arrow in one row; tapping anywhere on the row opens the mobile ISD
        /// popup.
        /// </summary>
        private View CreateStackLayoutForIsdCodePickerMobileNumber()
        {
            var stack = new StackLayout() { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Horizontal };
            var flagIcon = new Image() { HeightRequest = 20, WidthRequest = 20 };
            flagIcon.SetBinding(Image.SourceProperty, nameof(SelectedCountryFlagImageForMobileNumberISDCode), BindingMode.TwoWay);
            var isdCode = new Label()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 13,
                TextColor = Color.Black,
                Margin = new Thickness(0, 0, 0, 0)
            };
            isdCode.SetBinding(Label.TextProperty, nameof(MobileIsdCode), BindingMode.TwoWay);
            var arraowIcon = new Image()
            {
                Source = "down_arrow.png",
                HeightRequest = 15,
                WidthRequest = 15,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            stack.Children.Add(flagIcon);
            stack.Children.Add(isdCode);
            stack.Children.Add(arraowIcon);
            var tap = new TapGestureRecognizer()
            {
                Command = new Command(() =>
                                    {
                                        OnMobileNumberIsdCodeClicked();
                                    })
            };
            stack.GestureRecognizers.Add(tap);
            return stack;
        }
        /// <summary>
        /// Emergency counterpart, bound to EmergencyPhoneIsdCode and the emergency flag.
        /// </summary>
        private View CreateStackLayoutForIsdCodePickerEmergencyNumber()
        {
            var stack = new StackLayout() { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, Orientation = StackOrientation.Horizontal };
            var flagIcon = new Image() { HeightRequest = 20, WidthRequest = 20 };
            var isdCode = new Label()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 13,
                TextColor = Color.Black,
                Margin = new Thickness(0, 0, 0, 0)
            };
            isdCode.SetBinding(Label.TextProperty, nameof(EmergencyPhoneIsdCode), BindingMode.TwoWay);
            flagIcon.SetBinding(Image.SourceProperty, nameof(SelectedCountryFlagImageForEmergencyNumberISD), BindingMode.TwoWay);
            var arraowIcon = new Image()
            {
                Source = "down_arrow.png",
                HeightRequest = 15,
                WidthRequest = 15,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            stack.Children.Add(flagIcon);
            stack.Children.Add(isdCode);
            stack.Children.Add(arraowIcon);
            var tap = new TapGestureRecognizer()
            {
                Command = new Command(() =>
                                    {
                                        OnEmergencyIsdCodeClicked();
                                    })
            };
            stack.GestureRecognizers.Add(tap);
            return stack;
        }
        /// <summary>
        /// Opens the ISD popup for the emergency number. The shared EmergencyISDCodeClicked flag
        /// tells the popup side which field is being edited, and isdCodeTap blocks a second popup
        /// while the push is awaited.
        /// </summary>
        public async void OnEmergencyIsdCodeClicked()
        {
            if (isdCodeTap)
            {
                GoResourceManager.GoInstance.EmergencyISDCodeClicked = true;
                isdCodeTap = false;
                PopupPage popupPage =
                    new IsdCodePopUpPage(SelectedCountryEmergency, SelectedDialCodeEmergeny, SelectedCountryFlagImageForEmergencyNumberISD);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(popupPage, true);
                isdCodeTap = true;
                // Clears the typed number after a new dial code is chosen, because the length and
                // digit rules depend on the dial code.
                _emergencyPhoneEntry.Text = string.Empty;
            }

        }

        /// <summary>
        /// Mobile counterpart; it clears the shared flag to false so the selection is treated as a
        /// mobile one.
        /// </summary>
        public async void OnMobileNumberIsdCodeClicked()
        {
            if (isdCodeTap)
            {
                GoResourceManager.GoInstance.EmergencyISDCodeClicked = false;
                isdCodeTap = false;
                PopupPage popupPage =
                    new IsdCodePopUpPage(SelectedCountryMobileNumber, SelectedDialCodeMobileNumber, SelectedCountryFlagImageForMobileNumberISDCode);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(popupPage, true);
                isdCodeTap = true;
                _mobilePhoneEntry.Text = string.Empty;
            }
        }
        /// <summary>
        /// Row 1 holds the dial-code picker, the area code and the number, separated by 1-unit
        /// columns, with the number twice as wide. The label in row 0 spans all five columns.
        /// </summary>
        public View CreateEmergencyPhoneNumberField()
        {
            var gridLayout = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 1,
                RowSpacing = 1,
                RowDefinitions =
                {
                  new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                  new RowDefinition { Height = _defaultFieldHeightRequest }
                },
                ColumnDefinitions =
                {
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) },
                  new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) }
                }
            };

            var label = new Label
            {
                Text = _goResources.GetString("GoEmergencyPhoneText"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 12,
                Margin = new Thickness(0, 0, 0, 0)
            };

            _emergencyIsdCodeEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _emergencyIsdCodeEntry.Placeholder = _goResources.GetString("GoIsdCodeText");

            _emergencyAreaCodeEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _emergencyAreaCodeEntry.Placeholder = _goResources.GetString("GoAreaCodeText");
            _emergencyAreaCodeEntry.Margin = new Thickness(10, 0, 0, 0);

            _emergencyPhoneEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            _emergencyPhoneEntry.Placeholder = _goResources.GetString("GoNumberText");
            _emergencyPhoneEntry.Margin = new Thickness(10, 0, 0, 0);

            // The ISD entry is bound and handed to the view, but only the picker stack is placed
            // in the grid.
            _emergencyIsdCodeEntry.SetBinding(Entry.TextProperty, nameof(EmergencyPhoneIsdCode), BindingMode.TwoWay);
            _emergencyAreaCodeEntry.SetBinding(Entry.TextProperty, nameof(EmergencyPhoneAreaCode), BindingMode.TwoWay);
            _emergencyPhoneEntry.SetBinding(Entry.TextProperty, nameof(EmergencyPhoneNumber), BindingMode.TwoWay);


            gridLayout.AddChild(label, 0, 0, 1, gridLayout.ColumnDefinitions.Count);
            gridLayout.AddChild(CreateStackLayoutForIsdCodePickerEmergencyNumber(), 1, 0);

            gridLayout.AddChild(UIHelper.CreateVerticalSeperator(), 1, 1);
            gridLayout.AddChild(_emergencyAreaCodeEntry, 1, 2);
            gridLayout.AddChild(UIHelper.CreateVerticalSeperator(), 1, 3);
            gridLayout.AddChild(_emergencyPhoneEntry, 1, 4);

            try
            {
                _emergencyIsdCodeEntry.Behaviors.Add(new NumberValidationBehavior(NumberType.Isdcode));
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            try
            {
                _emergencyAreaCodeEntry.Behaviors.Add(new NumberValidationBehavior(NumberType.AreaCode));
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            try
            {
                // Same focus-time length limit as the mobile number, driven by
                // EmergencyPhoneIsdCode.
                _emergencyPhoneEntry.Focused += async (s, e) =>
                {
                    if (EmergencyPhoneIsdCode == "91" || EmergencyPhoneIsdCode == "+91")
                    {
                        _emergencyPhoneEntry.MaxLength = 10;
                    }
                    else
                    {
                        _emergencyPhoneEntry.MaxLength = 13;
                    }
                };
            }
            catch (Exception)
            {
            }

            _view.EmergencyIsdCodeEntry = _emergencyIsdCodeEntry;
            _view.EmergencyAreaCodeEntry = _emergencyAreaCodeEntry;
            _view.EmergencyNumberEntry = _emergencyPhoneEntry;


            return gridLayout;
        }
        #endregion
        #region WheelChairComponent
        /// <summary>
        /// Items follow Countries in order, so a picker index is also an index into Countries.
        /// </summary>
        private View createNationalityPicker(bool selectDefaultNationality)
        {
            var picker = new CustomPicker
            {
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Title = "Nationality"
            };
            foreach (var country in Countries)
                picker.Items.Add(country.Name);
            // The handler is attached before the index is set, so selecting the default
            // nationality for the first passenger also sets NationalityCode right away.
            picker.SelectedIndexChanged += OnNationalityPickerSelectedIndexChanged;
            // Only the first passenger starts on the default nationality.
            picker.SelectedIndex = selectDefaultNationality ? SelectedNationalityIndex : -1;
            return picker;
        }

        /// <summary>
        /// The genders after None, in enum order, as OnGenderPickerSelectedIndexChanged reads them;
        /// the title picker chooses the gender and shows this picker only for "DR".
        /// </summary>
        private View createGenderPicker(BoxView genderSeperator)
        {
            var picker = new CustomPicker
            {
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Title = "Gender"
            };
            foreach (var genderName in Enum.GetNames(typeof(Gender)).Skip(1))
                picker.Items.Add(genderName);
            picker.SelectedIndexChanged += OnGenderPickerSelectedIndexChanged;
            // This needs _view, and therefore BuildPassengerDetailsComponent's cast, to have run.
            initializeGenderAutoSelection(_view.titlePicker, picker, genderSeperator);
            _view.GenderPicker = picker;
            return picker;
        }

        /// <summary>
        /// Builds the tappable wheelchair row. It has a check mark bound to HasWheelChairSelected,
        /// two labels bound to the wheelchair texts, and an arrow.
        /// </summary>
        private View createWheelChairPicker()
        {
            var theme = Application.Current.Resources;

            var parent = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var container = new StackLayout()
            {
                Padding = new Thickness(0, 10, 10, 10),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var checkMark = new IconFontLabel
            {
                FontSize = 20,
                IconFont = (string)theme["CheckIconFont"],
                TextColor = (Color)theme["BrandPrimary"],
                VerticalOptions = LayoutOptions.Center
            };

            var stack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };

            var defaultText = new Label
            {
                FontSize = 16,
                TextColor = (Color)theme["HeaderText"],
            };

            var optionSelectedText = new Label
            {
                FontSize = 16,
                TextColor = (Color)theme["SubHeaderText"],
            };

            defaultText.SetBinding(Label.TextProperty, nameof(RequireAWheelChairText), BindingMode.OneWay);
            optionSelectedText.SetBinding(Label.TextProperty, nameof(WheelChairSelectedText), BindingMode.OneWay);

            stack.Children.Add(defaultText);
            stack.Children.Add(optionSelectedText);

            var arrow = new Image
            {
                Source = "arrow_icon.png",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = 14,
            };

            checkMark.SetBinding(VisualElement.IsVisibleProperty, nameof(HasWheelChairSelected), BindingMode.OneWay);

            container.Children.Add(checkMark);
            container.Children.Add(stack);
            container.Children.Add(arrow);

            parent.Children.Add(container);

            var tap = new TapGestureRecognizer
            {
                Command = new Command(() =>
               {
                   // Tapping sends "NavigateTo_Options" on the main thread, with this view model
                   // as the sender.
                   MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Options");
               })
            };

            container.GestureRecognizers.Add(tap);

            return parent;
        }

        /// <summary>
        /// Refreshes the wheelchair labels. With no code, the second line shows the prompt text
        /// from GetWheelChairText. With a code, it shows that option's title followed by the
        /// "selected" text.
        /// </summary>
        public void SetWheelChairState(string wheelChairCode)
        {
            if (string.IsNullOrEmpty(wheelChairCode))
            {
                RequireAWheelChairText = _goResources.GetString("RequireAWheelChairText");
                WheelChairSelectedText = GetWheelChairText(wheelChairCode);
                // With no code, the check mark appears only if the options view model holds a
                // current option other than "NO".
                HasWheelChairSelected = (OptionsViewModel.CurrentOptionSelected != null && OptionsViewModel.CurrentOptionSelected?.ToString() != "NO");
            }
            else
            {
                RequireAWheelChairText = _goResources.GetString("RequireAWheelChairText");
                WheelChairSelectedText = string.Join(" ", GetWheelChairText(wheelChairCode), _goResources.GetString("SelectedText"));
                HasWheelChairSelected = (OptionsViewModel.CurrentOptionSelected != null);
            }
        }

        /// <summary>
        /// Creates one radio component per wheelchair option, styled from app resources, and
        /// appends them to any existing options. The callback maps the chosen value back to
        /// WheelChairSelected.
        /// </summary>
        private IOptionsViewModel initializeWheelChairOptions()
        {
            var brandPrimaryColor = (Color)Application.Current.Resources["BrandPrimary"];
            var calGrey = (Color)Application.Current.Resources["CalGrey"];
            var wheelChairOptions = _wheelChairOptions.GetWheelChairOptions();

            if (_optionsViewModel.Options == null)
            {
                _optionsViewModel.Options = new List<IRadioComponent>();
            }

            foreach (var option in wheelChairOptions)
            {
                var radioComponentOption = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
                radioComponentOption.Title = option.Title;
                radioComponentOption.SubTitle = option.SubTitle;
                radioComponentOption.Value = option.Value;
                radioComponentOption.SelectedOptionBackgroundColor = brandPrimaryColor;
                radioComponentOption.UnselectedOptionBackgroundColor = calGrey;
                radioComponentOption.RadioContainerBackgroundColor = Color.White;
                radioComponentOption.TitleLabelColor = (Color)Application.Current.Resources["HeaderText"];
                radioComponentOption.SubTitleLabelColor = (Color)Application.Current.Resources["SubHeaderText"];
                _optionsViewModel.Options.Add(radioComponentOption);
            }

            _optionsViewModel.SetSelectedOptionValue = (value) =>
            {
                // The "NO" option and a null value both clear the selection, so WheelChairSelected
                // is either null or a real wheelchair code.
                if (value != null && ((string)value) != "NO")
                {
                    WheelChairSelected = ((string)value);
                }
                else
                {
                    WheelChairSelected = null;
                }
            };

            // The options start on "NO".
            _optionsViewModel.DefaultValue = "NO";

            return _optionsViewModel;
        }

        /// <summary>
        /// Matches the code against the three codes in the application resources. Anything else,
        /// including null or empty, returns the generic selection prompt.
        /// </summary>
        public string GetWheelChairText(string wheelChairCode)
        {
            if (wheelChairCode == (string)Application.Current.Resources["WheelChairCode"])
            {
                return _goResources.GetString("WheelChairTitle");
            }
            else if (wheelChairCode == (string)Application.Current.Resources["WheelChairRampCode"])
            {
                return _goResources.GetString("WheelChairRampTitle");
            }
            else if (wheelChairCode == (string)Application.Current.Resources["WheelChairCabinCode"])
            {
                return _goResources.GetString("WheelChairCabinTitle");
            }

            return _goResources.GetString("WheelChairMessageSelectionText");
        }

        #endregion

        /// <summary>
        /// Creates fresh controls for the contact section and a new GST view model. It must run
        /// before any Create...Field method that configures these controls.
        /// </summary>
        private void initializeContactEntries()
        {
            _emergencyPhoneEntry = new CustomEntry() { Keyboard = Keyboard.Numeric };
            _emergencyAreaCodeEntry = new CustomEntry() { Keyboard = Keyboard.Numeric };
            _emergencyIsdCodeEntry = new CustomEntry() { Keyboard = Keyboard.Numeric };
            _emailEntry = new CustomEntry() { Keyboard = Keyboard.Email };
            _mobilePhoneEntry = new CustomEntry() { Keyboard = Keyboard.Numeric };
            _mobileIsdCodeEntry = new CustomEntry() { Keyboard = Keyboard.Numeric };
            _countryPicker = new CustomPicker();
            _postalCodeEntry = new CustomEntry();
            _cityEntry = new CustomEntry();
            _streetAddressEntry = new CustomEntry();
            NotificationCheckBoxCom = new CheckBoxComponent();
            GstPassenger = new GstViewModel();
        }
        /// <summary>
        /// Turns the picked description into a title key through GetSelectedTitle; no selection
        /// clears PassengerTitle.
        /// </summary>
        private void OnTitlePickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;

            if (picker.SelectedIndex >= 0)
            {
                var item = picker.Items[picker.SelectedIndex];

                PassengerTitle = GetSelectedTitle(item);
            }
            else
            {
                PassengerTitle = "";
            }
        }
        /// <summary>
        /// Maps the picked index to a country code; no selection gives an empty code.
        /// </summary>
        private void OnCountryPickerSelectedIndexChanged(object sender, EventArgs args)
        {
            CustomPicker cusomTypePicker = sender as CustomPicker;
            SelectedCountryCode = (cusomTypePicker.SelectedIndex >= 0) ? Countries[cusomTypePicker.SelectedIndex].Code : string.Empty;
        }
        /// <summary>
        /// The picker lists the enum names after the first, so the index is shifted back by one.
        /// </summary>
        private void OnGenderPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;

            if (picker.SelectedIndex >= 0)
            {
                // For example, picker index 0 gives underlying value 1, which is the second name
                // in the enum. A cleared picker (-1) leaves Gender unchanged.
                Gender = (Gender)((int)(Gender)Enum.ToObject(typeof(Gender), picker.SelectedIndex) + 1);
            }
        }
        /// <summary>
        /// Uses the same index order as Countries. A cleared picker keeps the previous
        /// NationalityCode.
        /// </summary>
        private void OnNationalityPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;

            if (picker.SelectedIndex >= 0)
            {
                NationalityCode = Countries[picker.SelectedIndex].Code;
            }
        }


        /// <summary>
        /// Titles are shown by description, which is also what GetSelectedTitle and the gender
        /// auto-selection match against.
        /// </summary>
        protected override string AddTitleToPicker(Title title)
        {
            return title.Description;
        }

        /// <summary>
        /// Looks up the title key case-insensitively and returns its description, or an empty
        /// string when the key is empty or unknown.
        /// </summary>
        protected override string GetTitle(string passengerTitle)
        {
            if (string.IsNullOrEmpty(passengerTitle))
            {
                return string.Empty;
            }
            var title = Titles?.FirstOrDefault(x => x.TitleKey.Equals(passengerTitle, StringComparison.OrdinalIgnoreCase))?.Description;

            if (!string.IsNullOrEmpty(title))
            {
                return title;
            }

            return string.Empty;
        }

        /// <summary>
        /// The reverse of GetTitle: it turns a displayed description into its key, comparing
        /// case-insensitively.
        /// </summary>
        protected override string GetSelectedTitle(string selectedDescription)
        {
            return Titles.FirstOrDefault(title => title.Description.Equals(selectedDescription, StringComparison.OrdinalIgnoreCase)).TitleKey;
        }

        /// <summary>
        /// Age in whole years on the booking's reference date: the return date for round trips,
        /// otherwise the departure date.
        /// </summary>
        public int GetAge(DateTime DOB)
        {
            DateTime now = BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate : BookingManager.Instance.Booking.DepartureDate;
            // For multi-city trips, the last leg's departure date is used when one exists.
            if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
                now = GoBookingModel.Instance.ListofMultiCity?.LastOrDefault()?.DepartureDate.Date ?? now;
            // The year difference is reduced by one when the birthday has not yet arrived. For
            // example, a birthday on the 15th of a month measured on the 14th of that month gives
            // the year difference minus 1.
            int age = now.Year - DOB.Year;
            if (now.Month < DOB.Month || (now.Month == DOB.Month && now.Day < DOB.Day))
                age--;

            return age;
        }

        /// <summary>
        /// Builds a one-cell grid holding the consent check box. Errors while building it are
        /// reported, and the grid is returned empty.
        /// </summary>
        public View CreateNotificationField()
        {
            var gridLayout = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 1,
                RowSpacing = 1,
                RowDefinitions =
                {
                  new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) }
                },
                ColumnDefinitions =
                {
                  new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            try
            {
                NotificationCheckBoxCom = new CheckBoxComponent()
                {
                    HeightRequest = 60,
                    WidthRequest = 60,
                    BackgroundImageSource = "rectangle_white.png",
                    CheckedImageSource = "circle_check_mark.png",
                    Text = "Yes, I would like to stay updated about the latest fares & services by Example Airways.",
                    IsChecked = NotificationCheckBox,
                    FontSize = 14,
                };

                // The binding keeps NotificationCheckBox and the box in step after the initial
                // IsChecked value is applied.
                NotificationCheckBoxCom.SetBinding(CheckBoxComponent.IsCheckedProperty, nameof(NotificationCheckBox), BindingMode.Default);
                gridLayout.AddChild(NotificationCheckBoxCom, 0, 0, 1, 1);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            return gridLayout;
        }
    }
}
