/*
 * View model for one passenger row on the check-in screen. A picker index picks a nationality from
 * the country list, reordered so "IN" comes first, and AssignNationlityPassenger sends it to the
 * server, rolling it back if that fails. The check-in switch and the travel-document state feed
 * two shared CheckInManager sets, PassengerKeys and PassengersWithoutDocument, and each change
 * sends "Update_Check_In_Details_Button" so the screen can refresh its button. The Passenger
 * getter looks the passenger up in BookingManager by PassengerKey on every read, and as a side
 * effect fills DForm.PaxName and the infant fields. The rest drives the declaration form:
 * collapsing it, copying the first passenger's data to everyone, and picking an ISD dialling code
 * in a popup.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
    using MR.Gestures;
    using global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
    using global::MelnoRia.Services.DllCode.MobileServices.Models.Booking;
    using global::MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
    using Newtonsoft.Json;
    using Quabevik.MelnoRia.Services.Interfaces;
    using Quabevik.MelnoRia.Services.Models;
    using Quabevik.MelnoRia.Services.Services;
    using Quabevik.MelnoRia.Views.Pages;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using Quabevik.MelnoRia.Services.Helpers;
    using System.Windows.Input;
    using Xamarin.Forms;
    using static global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
    using Plugin.Toasts;
    using Rg.Plugins.Popup.Pages;
    using Rg.Plugins.Popup.Extensions;
    using Passenger = global::MelnoRia.Services.DllCode.MobileServices.Models.Passenger;


    public class GoCheckInPassengerViewModel : CheckInPassengerViewModel, INewCheckInPassengerViewModel
    {
        /// <summary>
        /// -1 means no country is chosen; the SelectedCountryIndex setter skips the nationality
        /// update for -1.
        /// </summary>
        private int _selectedCountryIndex = -1;
        private bool _allcountrychanged = true;
        public EventHandler UseFirstPassengerData { get; set; }
        private bool _hasNationality;
        private bool _isSwitchToggled;
        private bool _switchDisabled = false;
        public int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set
            {
                // The index is stored before the server update, so a failed
                // AssignNationlityPassenger can set it back to -1; that re-entry takes the -1
                // branch and sends nothing.
                SetObservableProperty(ref _selectedCountryIndex, value);

                // default nationality info
                if (value != -1)
                {
                    //Code to change the nationality of the Passenger
                    var currentPassenger = this.Passenger;
                    if (currentPassenger != null && currentPassenger.Info != null)
                    {
                        var countriesList = ResourcesManager.Instance.CountriesOrderedByName;
                        var defaultNationality = "IN";
                        // Example: if the name-ordered list is [AF, IN, US], this gives [IN, AF,
                        // US], so index 0 maps to IN and index 2 to US; the picker's index is read
                        // against this reordered list.
                        var CountryCodes = countriesList.Where(x => x.Code == defaultNationality).Concat(countriesList.Where(y => y.Code != defaultNationality)).ToList();

                        var countryCode = CountryCodes[value].Code;

                        AssignNationlityPassenger(currentPassenger?.PassengerKey, countryCode);
                    }
                }
            }
        }

        public String InfantName { get; set; } = string.Empty;


        public bool Allcountrychanged
        {
            get => _allcountrychanged;
            set
            {
                SetObservableProperty(ref _allcountrychanged, value);
            }
        }
        public bool HasNationality
        {
            get => _hasNationality;
            set
            {
                SetObservableProperty(ref _hasNationality, value);
            }
        }

        public bool SwitchDisabled
        {
            get => _switchDisabled;
            set
            {
                SetObservableProperty(ref _switchDisabled, value);
            }
        }
        private List<String> _countrieslist;
        public List<String> CountriesList
        {
            get => _countrieslist;
            set
            {
                SetObservableProperty(ref _countrieslist, value);
            }
        }

        /// <summary>
        /// When switched on, HasNationality becomes the result of CheckNationlityforPassenger; when
        /// switched off, it is false. After that the value is also passed to the base setter.
        /// </summary>
        public override bool IsSwitchToggled
        {
            get => _isSwitchToggled;
            set
            {
                SetObservableProperty(ref _isSwitchToggled, value);
                if (value == true)
                {
                    if (Passenger != null)
                    {
                        if (!string.IsNullOrEmpty(Passenger?.PassengerKey))
                        {
                            HasNationality = CheckNationlityforPassenger(Passenger.PassengerKey);
                        }
                    }
                }
                else
                {
                    HasNationality = value;
                }
                base.IsSwitchToggled = value;
            }
        }
        /// <summary>
        /// A checked-in passenger's declaration section is collapsed, but the arrow image is left
        /// as it is.
        /// </summary>
        public override bool IsCheckedIn
        {
            get => base.IsCheckedIn;
            set
            {
                base.IsCheckedIn = value;

                if (value)
                {
                    ShowDeclartion = false;
                }
            }
        }
        bool _isTravelDocrequired;
        /// <summary>
        /// UpdateCheckinManager is passed as the onChanged callback, so the shared check-in sets
        /// are recalculated when the document requirement is set.
        /// </summary>
        public override bool IsTravelDocRequired
        {
            get => _isTravelDocrequired;
            set
            {
                SetObservableProperty(ref _isTravelDocrequired, value, onChanged: UpdateCheckinManager);
            }
        }
        bool _HasInfant = false;
        public bool HasInfant
        {
            get => _HasInfant;
            set
            {
                SetObservableProperty(ref _HasInfant, value);
            }
        }
        /// <summary>
        /// True only when at least one travel document has the passport type code; a null
        /// passenger, document list or item list gives false.
        /// </summary>
        public override bool HasTravelDocument => Passenger?.TravelDocuments?.Items?.Exists(o =>
                                                  o.DocTypeCode == Constants.TravelDocumentTypeCodes.PassportCode) == true;
        /// <summary>
        /// Looks the passenger up on every read and returns null when no passenger has this
        /// PassengerKey. Each successful read rewrites DForm.PaxName. It sets the infant fields
        /// only when the infant has a name, and never clears them here.
        /// </summary>
        public override Passenger Passenger
        {
            get
            {
                Passenger pax = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(this.PassengerKey));
                if (pax != null)
                {
                    DForm.PaxName = pax.Name;
                    //Infant
                    if (pax.Infant != null)
                    {
                        var nameObj = pax?.Infant?.Name;
                        if (nameObj != null)
                        {
                            HasInfant = true;
                            // Example: an infant named first "A", last "B" gives "( Infant - A B
                            // )".
                            InfantName = "( Infant - " + nameObj.First + " " + nameObj.Last + " )";
                            InfantPassenger = pax.Infant;
                        }
                    }
                    return pax;
                }
                return null;
            }

        }
        private Passenger _InfantPassenger;
        public Passenger InfantPassenger { get => _InfantPassenger; set => SetObservableProperty(ref _InfantPassenger, value); }

        public ICommand DeclarationCommand { get; set; }
        public string _ArrowImg = "Down.png";
        public string ArrowImg
        {
            get => _ArrowImg;
            set
            {
                SetObservableProperty(ref _ArrowImg, value);
            }
        }
        public bool _ShowDeclartion = true;

        public bool ShowDeclartion
        {
            get => _ShowDeclartion;
            set
            {
                SetObservableProperty(ref _ShowDeclartion, value);
            }
        }



        //GSTTOGGLE//
        public string _ToggleImg = "toggle_off.png";
        public string ToggleImg
        {
            get => _ToggleImg;
            set
            {
                SetObservableProperty(ref _ToggleImg, value);
            }
        }
        public bool _AllUserToggle = false;

        public bool AllUserToggle
        {
            get => _AllUserToggle;
            set
            {
                SetObservableProperty(ref _AllUserToggle, value);
            }
        }
        public ICommand ToggleCommand { get; set; }


        //DECLARATIONFORM
        private DeclarationForm _DForm = new DeclarationForm();
        public DeclarationForm DForm
        {
            get => _DForm;
            set
            {
                SetObservableProperty(ref _DForm, value);
            }
        }
        public ICommand ISDCommand { get; set; }
        private List<String> _StateList = new List<string>();
        public List<String> StateList
        {
            get => _StateList;
            set
            {
                SetObservableProperty(ref _StateList, value);
            }
        }

        /// <summary>
        /// UpdateCheckinManager runs before the commands are created, and ClearData then sets the
        /// declaration UI to its defaults.
        /// </summary>
        public GoCheckInPassengerViewModel()
        {
            UpdateCheckinManager();
            DeclarationCommand = new Command(DeclarationMethod);
            ToggleCommand = new Command(ToggleMethod);
            ISDCommand = new Command(ISDMethod);

            ClearData();

        }
        /// <summary>
        /// Keeps this passenger's key in the shared CheckInManager sets to match the switch. If no
        /// travel document is required, the key is only added to or removed from PassengerKeys. If
        /// one is required and the switch is on, a passenger with a passport goes into
        /// PassengerKeys with a "verify" toast, and one without goes into PassengersWithoutDocument
        /// with an "add" toast. Switching off hides the documents and removes the key from
        /// PassengerKeys, and also from PassengersWithoutDocument when there is no passport.
        /// </summary>
        public override void UpdateCheckinManager()
        {
            var passengerKey = Passenger?.PassengerKey;
            if (!IsTravelDocRequired) // No need to check travel documents
            {
                if (IsSwitchToggled)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                MessagingCenterWrapper.SendOnMainThread(this, "Update_Check_In_Details_Button");

                return;
            }

            if (IsSwitchToggled) // Toggle ON, show pax details
            {
                if (HasTravelDocument)
                {
                    ToastManager.Instance.ShowToast(
                        new Toast
                        {
                            Type = ToastNotificationType.Info,
                            Title = GoHelper.GetResourceString("Information"),
                            Description = "Please verify travel documents of the passenger in order to check-in"
                        }
                    );
                    IsShowDocuments = true;
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else if (IsTravelDocRequired)
                {
                    ToastManager.Instance.ShowToast(
                        new Toast
                        {
                            Type = ToastNotificationType.Info,
                            Title = GoHelper.GetResourceString("Information"),
                            Description = "Add travel documents of the passenger in order to check-in"
                        }
                    );
                    IsShowDocuments = true;
                    CheckInManager.Instance.PassengersWithoutDocument.Add(passengerKey);
                }
            }
            else // Toggle Off, hide pax details
            {
                IsShowDocuments = false;

                if (CheckInManager.Instance.PassengerKeys.Contains(passengerKey))
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                if (!HasTravelDocument)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(passengerKey);
                }
            }

            MessagingCenterWrapper.SendOnMainThread(this, "Update_Check_In_Details_Button");
        }
        /// <summary>
        /// Does the same bookkeeping as the parameterless overload, but reads the switch control
        /// directly and drives the add/edit button instead of IsShowDocuments, with no toasts. It
        /// also works out whether the confirm selection can be shown and sends that flag with the
        /// message.
        /// </summary>
        public async virtual Task UpdateCheckinManager(MR.Gestures.Switch switchObject, MR.Gestures.Button addEditButton)
        {
            var passengerKey = Passenger?.PassengerKey;
            if (!IsTravelDocRequired) // No need to check travel documents
            {
                if (switchObject.IsToggled)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                MessagingCenterWrapper.SendOnMainThread(this, "Update_Check_In_Details_Button");

                return;
            }

            if (switchObject.IsToggled) // Toggle ON, show pax details
            {
                // The button is shown and bounced before the sets change, so the key is added only
                // after the animation task finishes.
                addEditButton.IsVisible = true;
                await UIHelper.BounceViewComponent(addEditButton);

                if (HasTravelDocument)
                {
                    CheckInManager.Instance.PassengerKeys.Add(passengerKey);
                }
                else if (IsTravelDocRequired)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Add(passengerKey);
                }
            }
            else
            {
                // The add/edit button stays visible when switching off as well.
                addEditButton.IsVisible = true;

                if (CheckInManager.Instance.PassengerKeys.Contains(passengerKey))
                {
                    CheckInManager.Instance.PassengerKeys.Remove(passengerKey);
                }

                if (!HasTravelDocument)
                {
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(passengerKey);
                }
            }
            // Example: 2 selected keys and 0 passengers without documents give true; any passenger
            // without documents, or no selected key, gives false.
            var isShowConfirmSelection = CheckInManager.Instance.PassengerKeys.Count > 0 && CheckInManager.Instance.PassengersWithoutDocument.Count < 1 &&
                true;


            MessagingCenterWrapper.SendOnMainThread(this, "Update_Check_In_Details_Button", isShowConfirmSelection);
        }


        /// <summary>
        /// Returns false when the passenger already has a nationality. Otherwise it returns false
        /// if HasRestrictions is set, and true only when documents are not being shown. Example: no
        /// nationality, no restrictions and IsShowDocuments false give true. An exception is
        /// reported and the code falls through to the same final expression.
        /// </summary>
        public Boolean CheckNationlityforPassenger(string Paxkey)
        {
            try
            {
                if (!string.IsNullOrEmpty(Paxkey))
                {

                    // This lookup uses the key/value collection
                    // BookingManager.Instance.Passengers, not the PassengersModel list that the
                    // Passenger property reads.
                    var paxobj = BookingManager.Instance?.Passengers?.FirstOrDefault(x => x.Key == Paxkey);
                    if (paxobj != null)
                    {
                        var passenger = paxobj?.Value;
                        if (passenger != null && passenger.Info != null)
                        {
                            if (!string.IsNullOrEmpty(passenger.Info.Nationality)
                                && !string.IsNullOrEmpty(passenger.Info.Nationality))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
            return this.HasRestrictions ? false : IsShowDocuments == false;

        }

        /// <summary>
        /// The nationality is set locally before the server call. On a network problem, a failed
        /// update or an exception, both fields and the picker index are rolled back. Because the
        /// method is async void, callers cannot await it, and errors only reach SendException.
        /// </summary>
        public async void AssignNationlityPassenger(string Paxkey, string CountryCode)
        {
            Passenger Currentpass = null;
            try
            {
                if (!string.IsNullOrEmpty(Paxkey))
                {
                    if (!string.IsNullOrEmpty(CountryCode))
                    {
                        // Uses the same PassengersModel list as the Passenger property, so the
                        // passenger object changed here is the one the rest of the view model
                        // sees.
                        Currentpass = BookingManager.Instance?.PassengersModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == Paxkey);
                        if (Currentpass != null && !string.IsNullOrEmpty(Currentpass?.PassengerKey) && Currentpass?.Info != null)
                        {
                            // Nationality and resident country both get the same code.
                            Currentpass.Info.Nationality = CountryCode;
                            Currentpass.Info.ResidentCountry = CountryCode;

                            IsBusy = true;
                            // A null result leaves the new nationality in place and only clears
                            // IsBusy.
                            var result = await GoPasssengerService.GoInstance.AddPassengerNationality(Paxkey);
                            if (result != null && result.IsNetworkProblem == true)
                            {
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Type = ToastNotificationType.Warning,
                                    Title = GoHelper.GetResourceString("Warning"),
                                    Description = GoHelper.GetResourceString("ThereIsNoActiveNetwork")
                                });
                                // Setting the index to -1 goes back through the
                                // SelectedCountryIndex setter, which sends no second update for
                                // -1.
                                this.SelectedCountryIndex = -1;
                                Currentpass.Info.Nationality = null;
                                Currentpass.Info.ResidentCountry = null;
                            }
                            else if (result != null && result.DidSucceed == false)
                            {
                                ToastManager.Instance.ShowToast(new Toast
                                {
                                    Type = ToastNotificationType.Error,
                                    Title = GoHelper.GetResourceString("Error"),
                                    Description = "Unable to update the Nationality. Please try again."
                                });
                                this.SelectedCountryIndex = -1;
                                Currentpass.Info.Nationality = null;
                                Currentpass.Info.ResidentCountry = null;
                            }
                            // If the service call throws, the catch block resets IsBusy
                            // instead of this line.
                            IsBusy = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The rollback runs only if the passenger was already found, so an exception
                // thrown before the lookup changes nothing on the model.
                if (Currentpass?.Info != null)
                {
                    this.SelectedCountryIndex = -1;
                    Currentpass.Info.Nationality = null;
                    Currentpass.Info.ResidentCountry = null;
                }
                IsBusy = false;
                GoAppCenter.Instance.SendException(e);
            }

        }

        /// <summary>
        /// Puts the declaration UI back to its defaults: expanded with the down arrow, and the
        /// apply-to-all toggle off.
        /// </summary>
        public void ClearData()
        {
            ArrowImg = "Down.png";
            ShowDeclartion = true;
            AllUserToggle = false;
            ToggleImg = "toggle_off.png";
        }
        /// <summary>
        /// Only non-international forms can be collapsed; on an international form the tap does
        /// nothing. The arrow shows "Right.png" when collapsed and "Down.png" when expanded.
        /// </summary>
        public void DeclarationMethod()
        {
            if (!DForm.IsInternational)
            {
                if (ShowDeclartion)
                {
                    ShowDeclartion = false;
                    ArrowImg = "Right.png";
                }
                else
                {
                    ShowDeclartion = true;
                    ArrowImg = "Down.png";
                }
            }

        }
        /// <summary>
        /// Turning the apply-to-all toggle off needs no checks. Turning it on needs
        /// DForm.ValidateFields to pass, then raises UseFirstPassengerData with a null sender and
        /// null args before the toggle state changes.
        /// </summary>
        public void ToggleMethod()
        {
            if (AllUserToggle)
            {
                AllUserToggle = false;
                ToggleImg = "toggle_off.png";
            }
            else
            {
                if (DForm.ValidateFields())
                {
                    UseFirstPassengerData?.Invoke(null, null);
                    AllUserToggle = true;
                    ToggleImg = "toggle_on.png";
                }
            }
        }
        /// <summary>
        /// Opens the ISD code popup. It shows the selected declaration country's name, or "India"
        /// when DForm has no selected country (-1), plus the current dial code and flag. The main
        /// page must be a MasterDetailPage, or the cast throws InvalidCastException.
        /// </summary>
        public async void ISDMethod()
        {
            String isoCountryCode = "India";
            if (DForm.SelectedCountryIndex != -1)
            {
                isoCountryCode = CountriesList[DForm.SelectedCountryIndex];
            }
            IsdCodePopUpPage PopupPage = new IsdCodePopUpPage(isoCountryCode, DForm.SelectedISDCode, DForm.SelectedISDFlagImg);
            PopupPage.ISDItemSelected += (send, args) =>
            {
                try
                {
                    if (args != null)
                    {
                        // Example: a selected item with code "in" gives the flag image "IN.png".
                        // The dial code is copied as it is.
                        DForm.SelectedISDFlagImg = args.code.ToUpper() + ".png";
                        DForm.SelectedISDCode = args.dial_code;
                    }

                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }

            };
            await ((Xamarin.Forms.MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PushPopupAsync(PopupPage);
        }
    }
}
