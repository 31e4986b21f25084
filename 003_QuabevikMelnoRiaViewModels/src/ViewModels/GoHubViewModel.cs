/*
 * Drives the extras hub shown while building or changing a booking. Init, for a new booking only,
 * has the shared GoAncillaryManager load meal images and bag names and then set up meals, weapons,
 * priority check-ins and bags. RefreshView copies the manager's purchased priority check-ins and
 * weapons into properties whose setters rebuild the matching cards. Commands open the meals,
 * priority, weapons and cabin-upgrade pages; each is guarded by IsBusy and reports failures to
 * GoAppCenter instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.ViewModels.Interfaces;
using MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// The extras hub of a new booking: the seat and bag cards of the base hub plus meals, priority
    /// check-in, weapons, cabin upgrade and insurance. The manage and check-in hubs derive from it.
    /// </summary>
    public class GoHubViewModel : HubViewModel
    {
        /// <summary>
        /// A shared singleton: Init prepares its data, and RefreshView reads the purchased lists
        /// back from it.
        /// </summary>
        protected readonly GoAncillaryManager _goAncillaryManager = GoAncillaryManager.Instance;

        private GoInsuranceHubViewModel _goInsuranceHub;
        /// <summary>
        /// The outer list is indexed by journey, in the same order as
        /// BookingDetail.CheckInJourneys, and buildCardData pairs the two by index. Each inner list
        /// holds that journey's passenger SSRs.
        /// </summary>
        private List<List<PassengerSsrAvailability>> _purchasedPriorityCheckIns;
        private List<List<PassengerSsrAvailability>> _purchasedWeapons;
        private ICardSubViewModel _priorityCheckInsData;
        private ICardSubViewModel _weaponsData;
        private bool _hasPurchasedPriorityCheckIns;
        private bool _hasPurchasedWeapons;
        private bool _isCabinUpgradeAvailable;
        private bool _isUpdateContact;
        /// <summary>
        /// Starts true, unlike the other flags, so the seat card is offered until something turns
        /// it off.
        /// </summary>
        private bool _isSeatAvailable = true;
        private bool _isGoSelectSeatAvailable;
        private bool _isSeatLoading;
        private string _seatsCardText;
        private string _cabinUpgradeCardTitle;
        private string _cabinUpgradeCardSubTitle;

        public GoHubViewModel()
        {
            // When executed, the insurance hub's ProceedCommandCanExecute makes this hub's
            // ButtonProceedCommand re-query its can-execute, so ButtonProceedCommand must be a
            // Command. Its own can-execute needs the hub to be idle and insurance to be available.
            GoInsuranceHub = new GoInsuranceHubViewModel() { ProceedCommandCanExecute = new Command(() => { ((Command)ButtonProceedCommand).ChangeCanExecute(); }, () => !IsBusy && GoInsuranceHub.IsInsuranceAvailable) };

            // These can-execute checks read IsBusy, which the Fetch methods set while they open a
            // page.
            ProceedToMeals = new Command(FetchMealOptions, () => !IsBusy);
            ProceedToPriority = new Command(FetchPriorityCheckInOptions, () => !IsBusy);
            ProceedToWeaponsCarriage = new Command(FetchWeaponsCarriageOptions, () => !IsBusy);
            // ShouldShowChangeBooking is false in this class, so this command can execute only in
            // a subclass that overrides it.
            ProceedToChangeBookingCommand = new Command(ProceedToChangeBooking, () => !IsBusy && ShouldShowChangeBooking);
            // This command has no can-execute; ProceedToUpdateContactMethod checks IsUpdateContact
            // itself.
            ProceedToUpdateContact = new Command(ProceedToUpdateContactMethod);
        }

        #region Properties

        public GoInsuranceHubViewModel GoInsuranceHub
        {
            get => _goInsuranceHub;
            set => SetObservableProperty(ref _goInsuranceHub, value);
        }

        public virtual List<List<PassengerSsrAvailability>> PurchasedPriorityCheckIns
        {
            get => _purchasedPriorityCheckIns;
            set
            {
                SetObservableProperty(ref _purchasedPriorityCheckIns, value);
                // The card is rebuilt on every assignment from the value just stored; a null list
                // gives an empty card.
                PriorityCheckInsData = buildCardData(value, ProcessPriorityCheckInsEntryData);
            }
        }

        public virtual List<List<PassengerSsrAvailability>> PurchasedWeapons
        {
            get => _purchasedWeapons;
            set
            {
                SetObservableProperty(ref _purchasedWeapons, value);
                // Works the same as for priority check-ins, but uses the weapons row builder.
                WeaponsData = buildCardData(value, ProcessWeaponsEntryData);
            }
        }

        public virtual ICardSubViewModel PriorityCheckInsData
        {
            get => _priorityCheckInsData;
            set => SetObservableProperty(ref _priorityCheckInsData, value);
        }

        public virtual ICardSubViewModel WeaponsData
        {
            get => _weaponsData;
            set => SetObservableProperty(ref _weaponsData, value);
        }

        public virtual bool HasPurchasedPriorityCheckIns
        {
            get => _hasPurchasedPriorityCheckIns;
            set => SetObservableProperty(ref _hasPurchasedPriorityCheckIns, value);
        }

        public virtual bool HasPurchasedWeapons
        {
            get => _hasPurchasedWeapons;
            set => SetObservableProperty(ref _hasPurchasedWeapons, value);
        }

        public string SeatsCardText
        {
            get => _seatsCardText;
            set => SetObservableProperty(ref _seatsCardText, value);
        }

        public bool IsSeatAvailable
        {
            get => _isSeatAvailable;
            set => SetObservableProperty(ref _isSeatAvailable, value);
        }

        public bool IsGoSelectSeatAvailable
        {
            get => _isGoSelectSeatAvailable;
            set => SetObservableProperty(ref _isGoSelectSeatAvailable, value);
        }

        public bool IsSeatLoading
        {
            get => _isSeatLoading;
            set => SetObservableProperty(ref _isSeatLoading, value);
        }

        public virtual bool IsCabinUpgradeAvailable
        {
            get => _isCabinUpgradeAvailable;
            set => SetObservableProperty(ref _isCabinUpgradeAvailable, value);
        }

        public string CabinUpgradeCardTitle
        {
            get => _cabinUpgradeCardTitle;
            set => SetObservableProperty(ref _cabinUpgradeCardTitle, value);
        }

        public string CabinUpgradeCardSubTitle
        {
            get => _cabinUpgradeCardSubTitle;
            set => SetObservableProperty(ref _cabinUpgradeCardSubTitle, value);
        }

        public virtual bool IsUpdateContact
        {
            get => _isUpdateContact;
            set => SetObservableProperty(ref _isUpdateContact, value);
        }

        /// <summary>
        /// The options below belong to an existing booking; a new booking offers none of them.
        /// </summary>
        public virtual bool ShouldShowInternationalSimCardOption => false;
        public virtual bool ShouldShowAddExperiences => false;
        public virtual bool ShouldShowPreCovid => false;
        public virtual bool ShouldShowPaidLounge => false;
        public virtual bool ShouldShowPB => false;
        public virtual bool ShouldShowCancelProtect => false;
        public virtual bool ShouldShowChangeBooking => false;
        public virtual bool IsChangeBookingAllowed => false;

        /// <summary>
        /// Returns null when there is no current Application, the key is missing or its value is
        /// not a string. The == true comparison turns a null result of ?. into false.
        /// </summary>
        public string InternationalSimCardUrl => Application.Current?.Resources.TryGetValue("InternationalSimCardUrl", out var url) == true ? url as string : null;
        public string AddExperienceUrl => Application.Current?.Resources.TryGetValue("AddExperienceUrl", out var url) == true ? url as string : null;
        public string AddPreCovidUrl => Application.Current?.Resources.TryGetValue("AddPreCovidUrl", out var url) == true ? url as string : null;
        /// <summary>
        /// Unlike the lookups above, this has no fallback: both resource keys and
        /// Application.Current must exist. The result is the scheme followed by the host.
        /// </summary>
        protected string ResponsiveWebHost => (string)Application.Current.Resources["ResponsiveWebSchemeRelease"] + (string)Application.Current.Resources["ResponsiveWebHostRelease"];

        public ICommand ProceedToMeals { get; set; }
        public ICommand ProceedToPriority { get; set; }
        public ICommand ProceedToWeaponsCarriage { get; set; }
        public ICommand ProceedToChangeBookingCommand { get; set; }
        /// <summary>
        /// ProceedToInternationalSimCommand, ProceedToAddExperienceCommand, ProceedToAddPreCovid,
        /// ProceedToPaidLounge, ProceedToPB and ProceedToCancelProtect are not assigned in this
        /// class and stay null until they are set from outside it.
        /// </summary>
        public ICommand ProceedToInternationalSimCommand { get; set; }
        public ICommand ProceedToAddExperienceCommand { get; set; }
        public ICommand ProceedToAddPreCovid { get; set; }
        public ICommand ProceedToUpdateContact { get; set; }
        public ICommand ProceedToPaidLounge { get; set; }
        public ICommand ProceedToPB { get; set; }
        public ICommand ProceedToCancelProtect { get; set; }

        #endregion

        #region Life cycle

        /// <summary>
        /// A new booking builds its extras here, from the airline's meal and bag names as the
        /// manage hub does; the manage and check-in hubs build theirs in their own Init.
        /// </summary>
        public override async void Init()
        {
            // The base hub initialises for every flow; only the extras below are limited to a new
            // booking.
            base.Init();

            if (BookingManager.Instance.Flow != BookingManager.Flows.NewBooking)
                return;

            // Because Init is async void, the caller regains control at this first await, so the
            // setup below completes later and its exceptions are not seen by the caller. Both
            // loads are awaited before the SetUp calls that follow.
            await _goAncillaryManager.ShowMealsImages();
            await _goAncillaryManager.ShowBaggageNames();
            // Each SetUp call comes before its Update call, so the added meals and priority
            // check-ins are applied to freshly set-up data.
            _goAncillaryManager.SetUpMeals(true, SsrBoughtFrom.NewBooking);
            _goAncillaryManager.UpdateAddedMeals();
            _goAncillaryManager.SetUpWeapons();
            _goAncillaryManager.SetUpPriorityCheckIns(true);
            _goAncillaryManager.UpdateAddedPriorityCheckIns(SsrBoughtFrom.NewBooking);
            _goAncillaryManager.SetUpBags();
        }

        public override void RefreshView()
        {
            // The lists are assigned first, which rebuilds their cards, so the Has flags below are
            // computed from what was just stored; the base refresh runs last.
            PurchasedPriorityCheckIns = _goAncillaryManager.PurchasedPriorityCheckIns;
            PurchasedWeapons = _goAncillaryManager.PurchasedWeapons;
            HasPurchasedPriorityCheckIns = DidPurchasePriorityCheckIns(PurchasedPriorityCheckIns);
            HasPurchasedWeapons = DidPurchaseWeapons(PurchasedWeapons);
            base.RefreshView();
        }

        #endregion

        #region Cards

        protected virtual void ProcessPriorityCheckInsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel priorityCheckInsData)
        {
            // Priority check-in rows are built exactly like bag rows, by the base hub's bag-row
            // builder; the weapons builder below does the same.
            base.ProcessBagsEntryData(journey, passenger, passengerSsr, priorityCheckInsData);
        }

        public virtual void ProcessWeaponsEntryData(Journey journey, Passenger passenger, PassengerSsrAvailability passengerSsr, ICardSubViewModel weaponsData)
        {
            base.ProcessBagsEntryData(journey, passenger, passengerSsr, weaponsData);
        }

        public virtual bool DidPurchasePriorityCheckIns(List<List<PassengerSsrAvailability>> purchasedPriorityCheckIns)
        {
            // True when any journey has at least one entry. Example: [[], [x]] gives true, [[],
            // null] gives false, and a null outer list gives false.
            return purchasedPriorityCheckIns?.Any(x => x?.Count > 0) ?? false;
        }

        public virtual bool DidPurchaseWeapons(List<List<PassengerSsrAvailability>> purchasedWeapons)
        {
            // Uses the same rule as for priority check-ins.
            return purchasedWeapons?.Any(x => x?.Count > 0) ?? false;
        }

        /// <summary>
        /// Builds a card the way the base hub builds the bags card: one row per passenger and SSR,
        /// grouped by journey in the order of the check-in journeys.
        /// </summary>
        private ICardSubViewModel buildCardData(List<List<PassengerSsrAvailability>> purchased, Action<Journey, Passenger, PassengerSsrAvailability, ICardSubViewModel> processEntry)
        {
            // Journeys is replaced with an empty list first, so a card returned early below shows
            // no rows.
            var data = DependencyService.Get<ICardSubViewModel>();
            data.Journeys = new List<object>();

            var journeys = BookingManager.Instance.BookingDetail?.CheckInJourneys;
            var passengers = BookingManager.Instance.PassengersModel?.Passengers;
            // Without purchases, check-in journeys or passengers, the card is returned empty.
            if (purchased == null || journeys == null || passengers == null)
                return data;

            // Index i of purchased is paired with check-in journey i, and the loop stops at the
            // shorter list. Example: three purchased lists and two journeys build rows for the
            // first two only.
            for (var journeyIndex = 0; journeyIndex < purchased.Count && journeyIndex < journeys.Count; journeyIndex++)
            {
                // A null journey entry becomes an empty Journey, so the segment count passed on is
                // null.
                var journey = journeys[journeyIndex]?.Journey ?? new Journey();
                foreach (var item in GetGroupedByPassengerSsr(purchased[journeyIndex], journey.Segments?.Items?.Count))
                {
                    // A passenger key not found in the passenger list yields a blank Passenger, so
                    // the row is still added.
                    var passenger = passengers.FirstOrDefault(p => item.PassengerKey.Equals(p.PassengerKey)) ?? new Passenger();
                    processEntry(journey, passenger, item, data);
                }
            }

            return data;
        }

        #endregion

        #region Navigation

        protected virtual async void FetchMealOptions()
        {
            // IsBusy is set for the whole navigation and reset afterwards even on failure, because
            // the catch reports the exception without rethrowing. The priority, weapons, cabin and
            // add-on methods below follow the same pattern.
            IsBusy = true;
            try
            {
                // The meals page always opens at the first segment, and its view model is
                // initialised and awaited before the page is pushed.
                _goAncillaryManager.MealsSegmentIndex = 0;
                var page = DependencyService.Get<IGoMealsPage>(DependencyFetchTarget.NewInstance);
                await ((IGoMealsViewModel)page.BindingContext).Init(page, _goAncillaryManager.MealsSegmentIndex);
                await View.Navigation.PushSingleAsync((ContentPage)page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        protected virtual async void FetchPriorityCheckInOptions()
        {
            IsBusy = true;
            try
            {
                // Each call resolves a new page instance, so a page is never reused between
                // visits. Its view model is set to journey 0 before the push.
                var page = DependencyService.Get<IGoPriorityPage>(DependencyFetchTarget.NewInstance);
                ((IGoPriorityViewModel)((IBaseContentPage)page).BindingContext).Init(page, 0);
                await View.Navigation.PushSingleAsync((ContentPage)page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        protected virtual async void FetchWeaponsCarriageOptions()
        {
            IsBusy = true;
            try
            {
                var page = DependencyService.Get<IWeaponsCarriagePage>(DependencyFetchTarget.NewInstance);
                ((IWeaponsCarriageViewModel)page.BindingContext).Init(page, 0);
                await View.Navigation.PushSingleAsync((ContentPage)page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Opens the cabin-upgrade page at journey 0 with the same busy and error handling as the
        /// methods above.
        /// </summary>
        protected virtual async void FetchUpgradeCabinOptions()
        {
            IsBusy = true;
            try
            {
                var page = DependencyService.Get<IGoUpgradeCabinPage>(DependencyFetchTarget.NewInstance);
                ((IGoUpgradeCabinPageViewModel)((IBaseContentPage)page).BindingContext).Init(page, 0);
                await View.Navigation.PushSingleAsync((ContentPage)page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        /// <summary>Opens an add-on page at the first journey: the paid lounge, priority boarding or cancellation protection.</summary>
        protected virtual async void OpenAddOnPage<TPage>(Action<TPage> init) where TPage : class
        {
            IsBusy = true;
            try
            {
                var page = DependencyService.Get<TPage>(DependencyFetchTarget.NewInstance);
                init(page);
                // TPage is constrained only to class, so the cast to ContentPage goes through
                // object. A page that is not a ContentPage fails here and is reported by the
                // catch.
                await View.Navigation.PushSingleAsync((ContentPage)(object)page);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        protected virtual void ProceedToChangeBooking()
        {
        }

        /// <summary>
        /// Opens the contact details page of the booking when its contact may still be updated.
        /// </summary>
        protected virtual async void ProceedToUpdateContactMethod()
        {
            // Returns quietly when the contact may not be updated, because the command itself has
            // no can-execute.
            if (!IsUpdateContact)
                return;

            // A new page instance is created each time and flagged with PageFlow before it is
            // pushed.
            var page = DependencyService.Get<IPNRUpdateContactDetails>(DependencyFetchTarget.NewInstance);
            page.PageFlow = true;
            await View.Navigation.PushAsync(page as Page);
        }

        #endregion

        #region Meals and costs

        /// <summary>
        /// The departure date and station that meal orders are timed against: the first journey
        /// of the booking.
        /// </summary>
        protected virtual Tuple<DateTime?, string> SetMealRestrictionTime()
        {
            // With no price summary or no journey, both tuple items are null.
            var journey = BookingManager.Instance.PriceSummary?.Journeys?.FirstOrDefault();
            return new Tuple<DateTime?, string>(journey?.DepartureDate, journey?.DepartureStation);
        }

        /// <summary>
        /// True while the outbound flight has not yet left, so its date still counts.
        /// </summary>
        protected bool UseOutboundOrReturn(DateTime? outboundDepartureDate, string outboundDepartureStation)
        {
            // Falls back to the device's UTC clock when the server time is unknown.
            var serverTimeUtc = BookingManager.Instance.ServerInfo?.ServerTimeUtc ?? DateTime.UtcNow;
            // A missing date counts as not yet departed. Otherwise the date is converted using the
            // departure station code before the comparison. Example: if the converted departure is
            // 08:00 UTC and server time is 07:30 UTC, the result is true; at 08:30 UTC it is
            // false.
            return outboundDepartureDate == null
                   || TimeZoneHelper.ConvertToUtcByStationCode(outboundDepartureDate.Value, outboundDepartureStation) > serverTimeUtc;
        }

        /// <summary>
        /// Returns the item unchanged; subclasses may override this.
        /// </summary>
        protected virtual ITotalCostSummaryItemViewModel SetMainTotalCostState(ITotalCostSummaryItemViewModel totalCost)
        {
            return totalCost;
        }

        #endregion
    }
}
