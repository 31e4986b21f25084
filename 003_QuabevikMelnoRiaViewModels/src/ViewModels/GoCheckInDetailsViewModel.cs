/*
 * Holds the bindable state and commands of the check-in details view model that the methods in
 * GoCheckInDetailsViewModel.Methods.cs work on. Each property setter calls SetObservableProperty
 * to store the value and notify the view. Choosing a country for all passengers through
 * SelectedCountryIndex, or setting IsSwitchDisabled to true, calls BindPassengers. BindPassengers
 * writes that country into each switched-on passenger and rebuilds the passenger list view from
 * checkinPassengerComponent. Checkin and AutoCheckin set CheckInManager's auto check-in flag
 * before calling ProceedToHubPage.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Pages;
using Plugin.Toasts;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Passenger;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoCheckInDetailsViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn.CheckInDetailsViewModel
    {
        IResources _goResources;
        private bool _isInternationalbooking;
        public bool _hasRestrictedPaxs = false;
        private bool _isRestrictedVisible;
        /// <summary>
        /// Counts passengers built by PopulatePassengerList; zero marks the next one as the first
        /// passenger.
        /// </summary>
        private int PassengersCount;
        /// <summary>
        /// Counts passengers who were already lifted on board when the list was built.
        /// </summary>
        private int CheckedInPassengers;
        private bool _selecall;
        /// <summary>
        /// The passenger view models built by PopulatePassengerList, in the same order as the
        /// components; the check-in methods read them.
        /// </summary>
        public IList<INewCheckInPassengerViewModel> CheckInPassengerVmList { get; set; } = new List<INewCheckInPassengerViewModel>();
        private bool _isSwitchDisabled;
        private bool _contactEdit = false;
        private bool _IsEnabledAutoCheckinButton;
        private bool _IsVisibleAutoCheckinButton;
        private string _email;
        private string _username;
        private string _phone;
        private string _SolConditionCheck;
        private int _selectedisdIndex;
        private string _phoneNumber;
        private List<string> _isds = new List<String>();
        private bool firsttime_toggle = false;
        private bool _checkCountrySelection = false;


        IGoPassengerService _goPassengerservice;
        public bool IsInternationalBooking
        {
            get => _isInternationalbooking;
            set => SetObservableProperty(ref _isInternationalbooking, value);
        }

        public bool HasRestrictedPaxs
        {
            get => _hasRestrictedPaxs;
            set => SetObservableProperty(ref _hasRestrictedPaxs, value);
        }
        public bool IsRestrictedVisible { get => _isRestrictedVisible; set => SetObservableProperty(ref _isRestrictedVisible, value); }

        public List<ICheckInPassengerComponent> checkinPassengerComponent { get; set; }
        /// <summary>
        /// After notifying, the setter copies the same value to every passenger's switch, skipping
        /// null items.
        /// </summary>
        public bool Selectall
        {
            get => _selecall; set
            {
                SetObservableProperty(ref _selecall, value);
                var vmList = CheckInPassengerVmList;
                if (vmList != null)
                {
                    foreach (INewCheckInPassengerViewModel passenger in vmList)
                    {
                        if (passenger != null)
                            passenger.IsSwitchToggled = value;
                    }
                }
            }
        }

        /// <summary>
        /// After storing the value, it rebinds passengers when the value is true, no country
        /// selection check is in progress, and a country index is selected. BindPassengers reads
        /// IsSwitchDisabled, so it sees the new value.
        /// </summary>
        public bool IsSwitchDisabled
        {
            get => _isSwitchDisabled; set
            {
                SetObservableProperty(ref _isSwitchDisabled, value);
                try
                {
                    if (value && !CheckCountrySelection && _selectedCountryIndex >= 0)
                    {
                        BindPassengers();
                    }

                }
                catch (Exception ex)
                {

                    GoAppCenter.Instance.SendException(ex);
                }
            }

        }

        public string SolConditionCheck
        {
            get => _SolConditionCheck;
            set => SetObservableProperty(ref _SolConditionCheck, value);
        }

        /// <summary>
        /// -1 means no country has been chosen. Both setters call BindPassengers only when the
        /// index is 0 or more, because BindPassengers uses it as a list index.
        /// </summary>
        int _selectedCountryIndex = -1;

        public virtual int SelectedCountryIndex { get => _selectedCountryIndex; set{
                SetObservableProperty(ref _selectedCountryIndex, value);
            try {
                    if (_selectedCountryIndex >= 0 && !CheckCountrySelection)
                {
                   BindPassengers();
                         }
                    }
               catch (Exception ex)
            {

               GoAppCenter.Instance.SendException(ex);
             }
        }
        }

        /// <summary>
        /// Rebuilds the country list in the same "IN"-first order as PopulatePassengerList, so
        /// _selectedCountryIndex points to the same entry. For each switched-on passenger with
        /// Info, it writes that country's code as the nationality and updates the matching
        /// component view model. It then clears the view and adds the components back in
        /// checkinPassengerComponent order. An index past the end of the list throws, and the catch
        /// reports it.
        /// </summary>
        private void BindPassengers()
        {
            try
            {
                var vmList = CheckInPassengerVmList;
                if (vmList != null)
                {
                    List<Country> listOfFromCounties = new List<Country>();

                    var countries = ResourcesManager.Instance.CountriesOrderedByName;

                    string defaultNationality = "IN";

                    var list1 = countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality));




                    foreach (var country in list1)
                    {
                        listOfFromCounties.Add(country);
                    }

                    View.PassengerList.Children.Clear();
                    foreach (INewCheckInPassengerViewModel passenger in vmList)
                    {
                        if (passenger != null)
                        {
                            if (passenger is CheckInPassengerViewModel pax1)
                            {
                                string passengerkey = pax1.PassengerKey;
                                Passenger pax = pax1.Passenger;
                                // The component is found by passenger key. A component whose
                                // BindingContext is not a GoCheckInPassengerViewModel makes the
                                // lambda throw, which ends the rebind through the catch.
                                var comp = checkinPassengerComponent.FirstOrDefault(x => (x.BindingContext as GoCheckInPassengerViewModel).PassengerKey == passengerkey);
                                if (pax != null && pax1.IsSwitchToggled)
                                {
                                    var passengerinfo= pax.Info;
                                    if (passengerinfo != null)
                                    {
                                        // For example, an index of 0 selects the "IN" country and
                                        // writes its code.
                                        passengerinfo.Nationality = listOfFromCounties[_selectedCountryIndex].Code;
                                        if (comp != null)
                                        {
                                            (comp.BindingContext as GoCheckInPassengerViewModel).Allcountrychanged = false;
                                            (comp.BindingContext as GoCheckInPassengerViewModel).SelectedCountryIndex = _selectedCountryIndex;
                                            (comp.BindingContext as GoCheckInPassengerViewModel).HasNationality = true;
                                        }
                                    }
                                }

                                // Every component gets the current switch state, and
                                // Allcountrychanged is set back to true after the per-passenger
                                // index update above.
                                if (comp != null)
                                {
                                    (comp.BindingContext as GoCheckInPassengerViewModel).SwitchDisabled = IsSwitchDisabled;
                                    (comp.BindingContext as GoCheckInPassengerViewModel).Allcountrychanged = true;
                                }
                            }
                        }
                    }

                    // Every component is added back, including those whose view model was skipped
                    // in the loop above.
                    foreach (var comp in checkinPassengerComponent)
                    {
                        View.PassengerList.Children.Add((Xamarin.Forms.View)comp);
                    }


                }
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }
        }


        public bool ContactEdit
        {
            get => _contactEdit;
            set => SetObservableProperty(ref _contactEdit, value);
        }
        bool _contactView = true;
        public bool ContactView
        {
            get => _contactView;
            set => SetObservableProperty(ref _contactView, value);
        }

        public ICommand EditContactCommand { get; set; }

        public ICommand SaveContactCommand { get; set; }
        public string Email
        {
            get => _email;
            set => SetObservableProperty(ref _email, value);
        }

        public string UserName
        {
            get => _username;
            set => SetObservableProperty(ref _username, value);
        }

        public string Phone
        {
            get => _phone;
            set => SetObservableProperty(ref _phone, value);
        }

        public List<string> ISDCODES
        {
            get => _isds;
            set => SetObservableProperty(ref _isds, value);
        }

        public int SelectedISDIndex
        {
            get => _selectedisdIndex;
            set => SetObservableProperty(ref _selectedisdIndex, value);
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetObservableProperty(ref _phoneNumber, value);
        }
        ImageSource _toogleicon = ImageSource.FromFile("toggle_off.png");

        public ICommand ToggleSwitch { get; set; }

        public ImageSource ToogleIcon
        {
            get => _toogleicon;
            set => SetObservableProperty(ref _toogleicon, value);
        }



        public bool Firsttime_Toogle { get => firsttime_toggle; set => SetObservableProperty(ref firsttime_toggle, value); }

        public bool CheckCountrySelection { get => _checkCountrySelection; set => SetObservableProperty(ref _checkCountrySelection, value); }
        public ICommand RulesCommand { get; set; }
        public string _RulesImg = "Down.png";
        public string RulesImg { get => _RulesImg; set => SetObservableProperty(ref _RulesImg, value); }

        public bool _ShowRules = true;
        public bool ShowRules { get => _ShowRules; set => SetObservableProperty(ref _ShowRules, value); }
        /// <summary>
        /// Calls getDetails and then pushes CheckInPopupMessagePage onto the detail page's
        /// navigation. MainPage must be a MasterDetailPage.
        /// </summary>
        async void displayCheckInPopup()
        {
            getDetails();
            await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushPopupAsync(new CheckInPopupMessagePage());

        }
        void getDetails()
        {

        }

        public bool IsEnabledAutoCheckinButton
        {
            get => _IsEnabledAutoCheckinButton;
            set => SetObservableProperty(ref _IsEnabledAutoCheckinButton, value);
        }
        private bool _IsEnabledAutoCheckin;
        public bool IsEnabledAutoCheckin
        {
            get => _IsEnabledAutoCheckin;
            set => SetObservableProperty(ref _IsEnabledAutoCheckin, value);
        }
        private bool _IsEnabledAutoCheckinnew;
        public bool IsEnabledAutoCheckinnew
        {
            get => _IsEnabledAutoCheckinnew;
            set => SetObservableProperty(ref _IsEnabledAutoCheckinnew, value);
        }

        public bool IsVisibleAutoCheckinButton
        {
            get => _IsVisibleAutoCheckinButton;
            set => SetObservableProperty(ref _IsVisibleAutoCheckinButton, value);
        }

        ICommand _AutoCheckinCommand;

        public virtual ICommand AutoCheckinCommand
        {
            get => _AutoCheckinCommand;
            set => SetObservableProperty(ref _AutoCheckinCommand, value);
        }
        ICommand _CheckinCommand;

        public virtual ICommand CheckinCommand
        {
            get => _CheckinCommand;
            set => SetObservableProperty(ref _CheckinCommand, value);
        }

        /// <summary>
        /// Starts collapsed; UpdateCheckInDetailsButton sets it to 50 when auto check-in is
        /// visible.
        /// </summary>
        GridLength _AutoCheckinHeight = 0.00;
        public GridLength AutoCheckinHeight
        {
            get => _AutoCheckinHeight;
            set => SetObservableProperty(ref _AutoCheckinHeight, value);
        }

        /// <summary>
        /// Returns the position of the journey in CheckInJourneys by matching SellKey. For example,
        /// a match on the third journey returns 2. A null list or no match returns -1.
        /// </summary>
        public override int DetermineJourneyIndex(Journey journey)
        {
            var journeys = BookingManager.Instance.BookingDetail.CheckInJourneys;
            if (journeys != null)
            {
                for (int i = 0; i < journeys.Count; i++)
                {
                    if (journeys[i].Journey.SellKey == journey.SellKey)
                        return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Resolves fresh resource and passenger service instances and resets the rules panel
        /// before base.Init runs.
        /// </summary>
        public override void Init()
        {
            _goResources = DependencyService.Get<IResources>(DependencyFetchTarget.NewInstance);

            _goPassengerservice= DependencyService.Get<IGoPassengerService>(DependencyFetchTarget.NewInstance);
            RulesCommand = new Command(RulesMethod);
            ClearData();
            base.Init();
        }
        /// <summary>
        /// Returns false only when the passenger is found in BookingManager's passengers model with
        /// a non-empty key and a non-empty nationality. Every other case returns true, including a
        /// blank key, a missing passenger and an exception, and ProceedToHubPage treats true as a
        /// missing nationality.
        /// </summary>
        public bool CheckNationlityforPassenger(string Paxkey)
        {
            try
            {
                if (!string.IsNullOrEmpty(Paxkey))
                {
                    var pax = BookingManager.Instance?.PassengersModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == Paxkey);
                    if (pax != null)
                    {


                        if (!string.IsNullOrEmpty(pax?.PassengerKey))
                        {
                            if (!string.IsNullOrEmpty(pax?.Info?.Nationality))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }



            return true;
        }


        public void ClearData()
        {
            RulesImg = "Down.png";
            ShowRules = true;
        }
        /// <summary>
        /// Toggles the rules panel and switches between the "Down.png" and "Right.png" arrow
        /// images.
        /// </summary>
        public void RulesMethod()
        {
            if (ShowRules)
            {
                ShowRules = false;
                RulesImg = "Right.png";
            }
            else
            {
                ShowRules = true;
                RulesImg = "Down.png";
            }
        }

        /// <summary>
        /// Handles the first passenger's UseFirstPassengerData event. The first view model's form
        /// is the source, and it is copied into the form of every other passenger's component. A
        /// null form on any view model, or a null source, throws inside the loop, and the catch
        /// reports it.
        /// </summary>
        public void ApplyDFormOfFirstPaxDataToAllPax(object s, EventArgs args)
        {
            try
            {
                var CheckInPassengerVmList = this.CheckInPassengerVmList;
                if (CheckInPassengerVmList != null)
                {
                    var DForm = CheckInPassengerVmList.FirstOrDefault()?.DForm;
                    var list1 = CheckInPassengerVmList.Where(x => x.DForm.IsFirstPassenger == false);
                    foreach (var passenger in list1)
                    {
                        if (passenger is CheckInPassengerViewModel passenger1)
                        {
                            string passengerkey = passenger1.PassengerKey;
                            Passenger pax = passenger1.Passenger;
                            var comp = checkinPassengerComponent.FirstOrDefault(x => (x.BindingContext as GoCheckInPassengerViewModel).PassengerKey == passengerkey);
                            if (comp != null)
                            {
                                CopyDataOfDForm((comp.BindingContext as GoCheckInPassengerViewModel).DForm, DForm);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }


        /// <summary>
        /// Proceeds only when the auto check-in button is enabled. It sets IsAutoCheckinSelected so
        /// that ProceedToHubPage skips its own seat assignment. The try covers only the synchronous
        /// start of the async void ProceedToHubPage.
        /// </summary>
        public void AutoCheckin()
        {
            try
            {
                if (IsEnabledAutoCheckinButton)
                {
                    CheckInManager.Instance.IsAutoCheckinSelected = true;
                    ProceedToHubPage();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Always clears IsAutoCheckinSelected first, so an earlier auto check-in choice does not
        /// stop the seat assignment in ProceedToHubPage.
        /// </summary>
        public void Checkin()
        {
            try
            {
                CheckInManager.Instance.IsAutoCheckinSelected = false;
                ProceedToHubPage();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
