/*
 * Per-passenger address and contact form bound to the UI through Prism's BindableBase, where each
 * setter raises change notification via SetProperty. Blanking street, postal code, second address
 * line or city, and any change to email or phone, sets IsTermAccepted back to false, so acceptance
 * must be given again after edits. Setting IsTermAccepted to true runs ValidateFields, which
 * toasts the first missing or invalid field and keeps the box unticked. Country and state indexes
 * point into ListCountry and StateList and are turned into codes through the shared resource
 * managers, so those lists must be filled before an index is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Prism.Mvvm;

namespace Quabevik.MelnoRia.Services.Models
{
    public class DeclarationForm : BindableBase
    {
        /// <summary>
        /// Starts as an empty Name so FullName and the validation toasts can read it before a
        /// passenger name is assigned.
        /// </summary>
        private global::MelnoRia.Services.DllCode.MobileServices.Models.Name _PaxName = new global::MelnoRia.Services.DllCode.MobileServices.Models.Name();

        public global::MelnoRia.Services.DllCode.MobileServices.Models.Name PaxName
        {
            get { return _PaxName; }
            set { SetProperty(ref _PaxName, value); }
        }

        public string _AddressKey = string.Empty;

        public string AddressKey
        {
            get { return _AddressKey; }
            set { SetProperty(ref _AddressKey, value); }
        }
        /// <summary>
        /// Joins Title, First and Last with single spaces, e.g. Title Mr, First Sam, Last Lee gives
        /// Mr Sam Lee; a blank part still keeps its space, so an empty title gives a leading space.
        /// ValidateFields puts this into its messages.
        /// </summary>
        public string FullName { get { return PaxName.Title + " " + PaxName.First + " " + PaxName.Last; } }

        private string _Street = string.Empty;

        public string Street
        {
            get
            {
                return _Street;
            }
            set
            {
                SetProperty(ref _Street, value);
                // IsNullOrWhiteSpace already covers the empty case. Only a blank value withdraws
                // acceptance; a non-blank value leaves IsTermAccepted as it was, and setting it
                // false never runs validation.
                if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
                {
                    IsTermAccepted = false;
                }
            }
        }

        private string _PostalCode = string.Empty;

        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                SetProperty(ref _PostalCode, value);
                if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
                {
                    IsTermAccepted = false;
                }
            }
        }

        private string _AddressTwo = string.Empty;
        public string AddressTwo
        {
            get
            {
                return _AddressTwo;
            }
            set
            {
                SetProperty(ref _AddressTwo, value);
                // ValidateFields does not check AddressTwo, yet blanking it still withdraws
                // acceptance like the other address fields.
                if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
                {
                    IsTermAccepted = false;
                }
            }
        }

        private string _City = string.Empty;

        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                SetProperty(ref _City, value);
                if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
                {
                    IsTermAccepted = false;
                }
            }
        }

        /// <summary>
        /// -1 means no state chosen; ValidateFields relies on that value for Indian addresses.
        /// </summary>
        private int _SelectedStateIndex = -1;

        public int SelectedStateIndex
        {
            get { return _SelectedStateIndex; }
            set
            {
                SetProperty(ref _SelectedStateIndex, value);
                // The index becomes a code in two steps: StateList gives the state name at that
                // position, and the first StatesCodes entry with exactly that name supplies
                // provinceStateCode. With no name match the code becomes null; while StatesCodes
                // is null the code is left unchanged. The index must lie inside StateList, as this
                // setter has no exception handling.
                if (value != -1)
                {
                    var stateModel = GoResourceManager.GoInstance.StatesCodes;
                    if (stateModel != null)
                    {
                        var statename = StateList[value];
                        SelectedStateCode = stateModel.FirstOrDefault(x => x.name == statename)?.provinceStateCode;
                    }
                }
            }
        }
        private string _SelectedStateCode = string.Empty;

        public string SelectedStateCode
        {
            get { return _SelectedStateCode; }
            set { SetProperty(ref _SelectedStateCode, value); }
        }

        private int _SelectedCountryIndex = -1;

        public int SelectedCountryIndex
        {
            get { return _SelectedCountryIndex; }
            set
            {
                SetProperty(ref _SelectedCountryIndex, value);
                if (value != -1)
                {
                    // Any failure in the lookup, such as an index outside ListCountry, is sent to
                    // GoAppCenter and swallowed; the index stays set, and derived values keep
                    // whatever the failing step had not yet replaced.
                    try
                    {
                        var countryname = ListCountry[value];

                        var countries = ResourcesManager.Instance.CountriesOrderedByName;
                        // Puts entries with code IN first and the rest after. Since the code is
                        // then found by exact name, this order only decides which code wins if two
                        // entries share a name; no match gives a null SelectedCountryCode.
                        var defaultNationality = "IN";
                        var orderedCountry = countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality));

                        var countryCode = orderedCountry.FirstOrDefault(x => x.Name == countryname)?.Code;
                        SelectedCountryCode = countryCode;


                        var iSDCodeModel = GoResourceManager.GoInstance.ISDCodes;
                        // The state picker shows only when the selected name is India in any
                        // letter case; a null name hides it.
                        StateVisible = countryname?.ToUpper() == "INDIA";
                        // An ISD entry matches when the lowercased country name contains its
                        // lowercased name, e.g. India contains india. The first match supplies the
                        // flag file, its code plus .png, and the dial code; with no match the
                        // previous values, initially IN.png and +91, are kept.
                        if (iSDCodeModel != null && !string.IsNullOrEmpty(countryname) && iSDCodeModel.Any(x => countryname.ToLower().Contains(x.name.ToLower())))
                        {
                            var isdcode = iSDCodeModel.FirstOrDefault(x => countryname.ToLower().Contains(x.name.ToLower()));
                            SelectedISDFlagImg = isdcode.code + ".png";
                            SelectedISDCode = isdcode.dial_code;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
            }
        }
        private string _SelectedCountryCode = string.Empty;

        public string SelectedCountryCode
        {
            get { return _SelectedCountryCode; }
            set { SetProperty(ref _SelectedCountryCode, value); }
        }

        private string _EmailAddress = string.Empty;

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                SetProperty(ref _EmailAddress, value);
                // Any edit, even to a valid address, withdraws acceptance, whereas the address
                // fields only do so when blanked.
                IsTermAccepted = false;
            }
        }

        private int _SelectedISDIndex = -1;

        public int SelectedISDIndex
        {
            get { return _SelectedISDIndex; }
            set { SetProperty(ref _SelectedISDIndex, value); }
        }
        /// <summary>
        /// +91 is the default dial code and the one value for which ValidateFields demands exactly
        /// ten phone characters.
        /// </summary>
        private string _SelectedISDCode = "+91";

        public string SelectedISDCode
        {
            get { return _SelectedISDCode; }
            set { SetProperty(ref _SelectedISDCode, value); }
        }

        private string _PhoneNumber = string.Empty;

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                SetProperty(ref _PhoneNumber, value);
                IsTermAccepted = false;
            }
        }

        private bool _IsFirstPassenger;

        public bool IsFirstPassenger
        {
            get { return _IsFirstPassenger; }
            set { SetProperty(ref _IsFirstPassenger, value); }
        }

        private bool _IsTermAccepted;

        public bool IsTermAccepted
        {
            get { return _IsTermAccepted; }
            set
            {
                // Only accepting is guarded; unticking always goes through.
                if (value)
                {
                    if (!ValidateFields())
                    {
                        //To Call proper raise property changed
                        SetProperty(ref _IsTermAccepted, value);
                        // SetProperty skips a value equal to the current one. The true assignment
                        // just above makes the field differ, so this false assignment really
                        // raises PropertyChanged and a checkbox the user ticked is pushed back to
                        // unticked.
                        SetProperty(ref _IsTermAccepted, !value);
                        return;
                    }
                }
                SetProperty(ref _IsTermAccepted, value);
            }
        }

        private string _SelectedISDFlagImg = "IN.png";

        public string SelectedISDFlagImg
        {
            get { return _SelectedISDFlagImg; }
            set { SetProperty(ref _SelectedISDFlagImg, value); }
        }


        private List<string> _ListCountry = new List<string>();

        public List<string> ListCountry
        {
            get
            {
                return _ListCountry;
            }
            set
            {
                SetProperty(ref _ListCountry, value);
            }
        }

        private List<string> _StateList = new List<string>();

        public List<string> StateList
        {
            get
            {
                return _StateList;
            }
            set
            {
                SetProperty(ref _StateList, value);
            }
        }

        private bool _StateVisible = true;

        public bool StateVisible
        {
            get { return _StateVisible; }
            set { SetProperty(ref _StateVisible, value); }
        }

        private bool _IsInternational;

        public bool IsInternational
        {
            get
            {
                return _IsInternational;
            }
            set
            {
                SetProperty(ref _IsInternational, value);
                // IsArrowShow is computed from this flag, so its change has to be announced by
                // hand.
                RaisePropertyChanged("IsArrowShow");
            }
        }

        private bool _IsCheckin;

        public bool IsCheckin
        {
            get
            {
                return _IsCheckin;
            }
            set
            {
                SetProperty(ref _IsCheckin, value);
                RaisePropertyChanged("IsArrowShow");
            }
        }

        /// <summary>
        /// True only when the passenger is neither checking in nor international.
        /// </summary>
        public bool IsArrowShow { get { return IsCheckin == false && IsInternational == false; } }

        /// <summary>
        /// Checks in a fixed order: street, postal code, city, country, state for India, email
        /// presence, email format, phone presence, phone length. It stops at the first failure,
        /// shows one error toast naming the passenger and returns false; true means every check
        /// passed. AddressTwo is not checked.
        /// </summary>
        public bool ValidateFields()
        {
            var passengername = FullName;
            // Whitespace-only input counts as missing here and in the other text checks.
            if (string.IsNullOrWhiteSpace(Street) || string.IsNullOrEmpty(Street))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the Street for " + passengername + " passenger"
                });
                return false;
            }
            if (string.IsNullOrWhiteSpace(PostalCode) || string.IsNullOrEmpty(PostalCode))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the Postal Code for " + passengername + " passenger"
                });
                return false;
            }
            if (string.IsNullOrWhiteSpace(City) || string.IsNullOrEmpty(City))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the City for " + passengername + " passenger"
                });
                return false;
            }
            if (SelectedCountryIndex == -1)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please select the Country " + passengername + " passenger"
                });
                return false;
            }
            // State is required only when the chosen country name is India in any case.
            // SelectedCountryIndex is not -1 here but must also lie inside ListCountry.
            if ((ListCountry[SelectedCountryIndex].ToUpper() == "INDIA") && (SelectedStateIndex == -1))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please select the State " + passengername + " passenger"
                });
                return false;
            }
            if (string.IsNullOrWhiteSpace(EmailAddress) || string.IsNullOrEmpty(EmailAddress))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the E-mail Address for " + passengername + " passenger"
                });
                return false;
            }
            if (!EmailValidatorBehavior.IsThisValid(EmailAddress))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the valid E-mail Address for " + passengername + " passenger"
                });
                return false;
            }
            if (string.IsNullOrWhiteSpace(PhoneNumber) || string.IsNullOrEmpty(PhoneNumber))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the Number for " + passengername + " passenger"
                });
                return false;
            }
            // Length counts characters: with +91 exactly 10 are needed, so 9 fails; every code
            // also needs 4 to 13. E.g. +44 with 11 characters passes, while 3 or 14 characters
            // fail whatever the code.
            if (((SelectedISDCode == "+91") && (PhoneNumber.Length != 10)) || (PhoneNumber.Length < 4) || (PhoneNumber.Length > 13))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Warning,
                    Description = "Please enter the valid Phone Number for " + passengername + " passenger"
                });
                return false;
            }
            return true;
        }

    }
}
