/*
 * Runs the manage-booking hub screen. It builds the commands behind the hub's buttons (seats,
 * cabin upgrade, change booking, add-on pages and outside links) and picks the main button's text
 * and action from the total cost, insurance state and added seats. Booking data is read from the
 * BookingManager singleton throughout, and ManageBookingJourneyIndex is shared with the seat-map
 * flow. The constructor shows a loading dialog that the IsBusy setter hides only once the
 * insurance hub is initialized, and Init must run afterwards to create the remaining commands and
 * set up the ancillary items. The outside-link methods build a route string into the shared
 * payloadmodel, log the visit through IGoResourceService, then open the URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using Newtonsoft.Json;
using Plugin.Toasts;
using static MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.AncillaryManager;
using System.Runtime.CompilerServices;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using System.Linq;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using MelnoRia.Views.Interfaces.Views;
using MelnoRia.ViewModels.Interfaces;
using IGoResourceService = Quabevik.MelnoRia.Services.Interfaces.IGoResourceService;
using PreCovidModel = MelnoRia.Services.Models.PreCovidModel;
using LiftStatus = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.LiftStatus;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoManageHubViewModel : GoHubViewModel
    {
        /// <summary>
        /// commands and methods to control the behavior of buttons
        /// on the hub page
        /// </summary>
        public virtual List<Journey> CabinJourneys => BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Select(x => x.Journey).ToList()
                                               ?? new List<Journey>();

        /// <summary>
        /// Resolved in the constructor and read only by ProceedToChangeBooking for the alert title,
        /// messages and button texts.
        /// </summary>
        private global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources.IResources _goResources;

        private ICommand _proceedToUpgradeCabinPage;
        /// <summary>
        /// The IsBusy setter re-queries this command's CanExecute, so the button is disabled while
        /// busy or when no upgrade is available.
        /// </summary>
        public ICommand ProceedToUpgradeCabinPage 
        {
            get => _proceedToUpgradeCabinPage;
            set => SetObservableProperty(ref _proceedToUpgradeCabinPage, value);
        }

        /// <summary>
        /// The order of steps matters here. The availability flag is set to true before the command
        /// is built, so the button starts enabled until SetCabinUpgradeAvailability decides.
        /// payloadmodel is created before the try, so the link handlers always have an object to
        /// fill even if a later step throws. The loading dialog opened here stays up until IsBusy
        /// is set to false while the insurance hub is initialized.
        /// </summary>
        public GoManageHubViewModel()
        {
            _isCabinUpgradeAvailable = true;
            payloadmodel = new AddExperienceAndINTLSimModel();
            try
            {
                _goResources = DependencyService.Get<global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources.IResources>();

                UserDialogsManager.Instance.ShowLoadingDialog("Loading");

                // The hub's proceed command re-queries the main ButtonProceedCommand's CanExecute
                // when it runs. Its own CanExecute needs the page not to be busy and insurance to
                // be available. The cast assumes ButtonProceedCommand holds a Command.
                GoInsuranceHub = new GoInsuranceHubManageViewModel() { ProceedCommandCanExecute = new Command(() => { ((Command)ButtonProceedCommand).ChangeCanExecute(); }, () => !IsBusy && GoInsuranceHub.IsInsuranceAvailable) };

                // fetch cabins
                ProceedToUpgradeCabinPage = new Command(FetchUpgradeCabinOptions, () => !IsBusy && IsCabinUpgradeAvailable);
                // This call is not awaited. It contains no await of its own, so it still runs to
                // completion before the constructor continues.
                SetCabinUpgradeAvailability();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Backs IsCabinUpgradeAvailable. It starts true in the constructor and is replaced by
        /// SetCabinUpgradeAvailability.
        /// </summary>
        private bool _isCabinUpgradeAvailable;

        /// <summary>
        /// Shared by GenrateRotingInfoText and the International SIM, Add Experience and Pre-COVID
        /// handlers. Its routeInfo keeps its last value between calls unless a new route overwrites
        /// it.
        /// </summary>
        AddExperienceAndINTLSimModel payloadmodel;

        private async void SetCabinUpgradeAvailability()
        {
            // If anything here throws, such as a missing BookingDetail, the empty catch leaves the
            // availability flag true and the card texts as they were.
            try
            {
                List<object> jourlist = new List<object>();
                var journeys = BookingManager.Instance.BookingDetail.CheckInJourneys;
                foreach (var item in journeys)
                {
                    jourlist.Add(item);
                }

                // Availability depends only on whether AncillaryManager holds any cabin-upgrade
                // entry. An empty collection gives false, and both card texts then switch to the
                // unavailable resources.
                IsCabinUpgradeAvailable = AncillaryManager.Instance.UpgradeCabinAvailability.Any();

                // change the upper section texts.
                CabinUpgradeCardTitle = IsCabinUpgradeAvailable ? AppResources.CabinUpgradeAvailableTitleGoMore : AppResources.CabinUpgradeUnavailableTitle;
                CabinUpgradeCardSubTitle = IsCabinUpgradeAvailable ? AppResources.CabinUpgradeGoMore : AppResources.CabinUpgradeUnavailableSubTitle;
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Finds a journey that has not departed, stores its index for the seat flow, and clears
        /// any cached seat maps. It then fetches seat maps and either opens a fresh seat map page
        /// or shows the error.
        /// </summary>
        public override async void FetchSeatOptions()
        {
            //Make sure there are journeys without a departed flight
            var journeyWithoutDepartedFlight = getFirstJourneyWithoutDepartedFlight();

            //If not, alert the user
            if (journeyWithoutDepartedFlight < 0)
            {
                // The early return happens before IsBusy is set, so a fully departed booking never
                // enters the busy state.
                ToastManager.Instance.ShowToast
                (
                    new Toast
                    {
                        Type = ToastNotificationType.Info,
                        Title = GoHelper.GetResourceString( "DepartedFlightsHeader" ),
                        Description = GoHelper.GetResourceString( "AllJourneysHaveDeparted" )
                    }
                );
                
                return;
            }

            IsBusy = true;

            // The stored index is overwritten only for a positive result. If the result is 0, the
            // previous value stays, which may be null; GetJourneyIndex reads null as 0. Example: a
            // stored index of 1 pointing at a departed journey on a whole-booking manage gives a
            // result of 2, which is then stored.
            BookingManager.Instance.ManageBookingJourneyIndex = journeyWithoutDepartedFlight > 0
                ? journeyWithoutDepartedFlight
                : BookingManager.Instance.ManageBookingJourneyIndex;

            // clear seat maps from AncillaryManager.Instance.SeatMaps
            AncillaryManager.Instance.SeatMaps = new List<SeatMap>();

            //Fetch the seat maps
            var result = await SeatMapService.Instance.FetchSeatMaps(journeyWithoutDepartedFlight);

            // The cleared SeatMaps list is replaced by whatever FetchSeatMaps loads. On failure a
            // standard error toast is built from the same result.
            if (result.DidSucceed)
            {
                //Let our seat map page service know what seat maps to select when we navigate there
                // 'seatMaps' be Null and default journey index is zero.
                var seatMapPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
                // A new page instance is requested each time. It receives the index from
                // DetermineBookingIndex and a journey index of 0 before it is pushed without
                // animation.
                seatMapPage.Init(DetermineBookingIndex(), 0);
               
                await View.Navigation.PushSingleAsync((ContentPage)seatMapPage, false);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }

            // This is reached after both the success and the failure branch. When the insurance
            // hub is not yet initialized, the IsBusy setter ignores it.
            IsBusy = false;
        }

        /// <summary>
        /// Finds the index of the first journey without a departed flight
        /// </summary>
        /// <returns>
        /// The index of the first journey without a departed flight
        /// Negative one if there are no journeys without a departed flight.
        /// </returns>
        private int getFirstJourneyWithoutDepartedFlight()
        {
            // The scan starts from the stored journey index, which must be a valid position in
            // CheckInJourneys or the indexer throws.
            var journeyIndex = GetJourneyIndex();
            var journey      = BookingManager.Instance.BookingDetail.CheckInJourneys[ journeyIndex ].Journey;

            // The scan moves forward only when the whole booking is being managed. For a single
            // managed journey, a departed flight gives -1 at once. Example: with three journeys, a
            // start of 0, and journeys 0 and 1 departed, the result is 2. If all three have
            // departed, the result is -1.
            while (journey.HasDepartedFlight)
            {
                if (BookingManager.Instance.ManageWholeBooking)
                {
                    journeyIndex++;

                    // The bound check comes before the indexer, so running past the last journey
                    // returns -1 instead of throwing.
                    if (journeyIndex <= BookingManager.Instance.BookingDetail.CheckInJourneys.Count - 1)
                    {
                        journey = BookingManager.Instance.BookingDetail.CheckInJourneys[journeyIndex].Journey;
                    }
                    else
                    {
                        journeyIndex = -1;
                        break;
                    }
                }
                else
                {
                    journeyIndex = -1;
                    break;
                }
            }

            return journeyIndex;
        }

        /// <summary>
        /// Determines what journey index we are currently on. 
        /// Returns the wholeBookingIndex if all of the journeys have been loaded.
        /// </summary>
        public virtual int GetJourneyIndex()
        {
            // A null stored index, meaning none has been chosen yet, maps to the first journey, 0.
            // Example: a stored 1 returns 1.
            int? wholeBookingIndex = BookingManager.Instance.ManageBookingJourneyIndex;

            if (wholeBookingIndex != null)
            {
                return (int)wholeBookingIndex;
            }

            return 0;
        }

        /// <summary>
        /// Picks the main button. A zero total leads to Save Changes (commit) when seats were
        /// added, or to Home otherwise. A positive total, or insurance that is both selected and
        /// available, leads to payment.
        /// </summary>
        public override void UpdateButtonTextAndAction()
        {
            if (this.TotalCost == 0)
            {
                // The combined test is false only when the insurance hub exists and insurance is
                // both selected and available. A null hub makes it true, so a zero-cost booking
                // without a hub never reaches the payment branch.
                if ((!(GoInsuranceHub?.IsInsuranceSelected == true) && (GoInsuranceHub?.IsInsuranceAvailable ?? true))
                    || GoInsuranceHub?.IsInsuranceAvailable != true)
                {
                    // Only an entry in SeatsAdded with a Count above 0 counts as a change, so a
                    // list made only of empty entries still leads to Home. Example: a free seat
                    // added at zero cost shows BtnSaveChangesBig and commits the booking.
                    if (BookingManager.Instance.ShoppingCart?.SeatsAdded?.Count > 0 &&
                    BookingManager.Instance.ShoppingCart.SeatsAdded.Exists(o => o.Count > 0))
                    {
                        ButtonText = GoHelper.GetResourceString("BtnSaveChangesBig");
                        ButtonProceedCommand = new Command(() => commitBooking());
                    }
                    else
                    {
                        ButtonText = GoHelper.GetResourceString("BtnHomeBig");
                        ButtonProceedCommand = new Command(() => navigateToHome());
                    }
                    return;
                }
            }

            // With a zero total, this branch is reached only when insurance is selected and
            // available. If neither branch applies, for example a negative total with no insurance
            // selected, the button keeps its previous text and command.
            if (this.TotalCost > 0 || ((GoInsuranceHub?.IsInsuranceSelected ?? true) && (GoInsuranceHub?.IsInsuranceAvailable ?? true)))
            {
                ButtonText = GoHelper.GetResourceString("BtnProceedToPaymentBig");
                ButtonProceedCommand = new Command(() => FetchPaymentMethods());
            }
        }

        /// <summary>
        /// Commits the changes (such as free seats) and goes home; on failure the error is shown
        /// and the page stays.
        /// </summary>
        private async void commitBooking()
        {
            // IsBusy is cleared before the result is checked, so both outcomes leave the busy
            // state.
            IsBusy = true;
            var commitBookingResult = await BookingService.Instance.CommitBooking();
            IsBusy = false;
            // On success the user goes home. On failure a toast shows the service's error message
            // and the page stays.
            if (commitBookingResult.DidSucceed)
                navigateToHome();
            else
                ToastManager.Instance.ShowToast(new Toast { Title = GoHelper.GetResourceString("Error"), Description = commitBookingResult.ErrorMessage });
        }

        /// <summary>
        /// Returns home by popping to the root, but only when the root page is the home page.
        /// </summary>
        private async void navigateToHome()
        {  

            // Otherwise the generic home command is used. A failed pop is reported to GoAppCenter,
            // not thrown.
            if (View.Navigation.NavigationStack?.Count > 0 && View.Navigation.NavigationStack[0] is IHomePage)
            {
                try
                {
                    await View.Navigation.PopToRootAsync(false);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
            else
            {
                NavigateHomeCommand.Execute(null);
            }
        }

        /// <summary>
        /// The button depends on TotalCost, so it is rebuilt after the base class has handled each
        /// price summary change.
        /// </summary>
        public override void OnPriceSummaryChanged()
        {
            base.OnPriceSummaryChanged();
            UpdateButtonTextAndAction();
        }

        #region DLL COPY

        /// <summary>
        /// The setter raises change notification, and the cabin upgrade command's predicate reads
        /// this value.
        /// </summary>
        public override bool IsCabinUpgradeAvailable
        {
            get => _isCabinUpgradeAvailable;
            set => SetObservableProperty(ref _isCabinUpgradeAvailable, value);
        }

        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                // Setting true always applies. Setting false applies only after GoInsuranceHub
                // exists and is initialized; until then the page stays busy and the loading dialog
                // stays open. Each applied change also refreshes the CanExecute of the meals,
                // priority, weapons-carriage and cabin-upgrade commands.
                if ((!value && GoInsuranceHub != null && GoInsuranceHub.IsInitialized) || value)
                {
                    base.IsBusy = value;
                    // The loading shown while the hub is built closes once it is no longer busy.
                    if (!value)
                        UserDialogsManager.Instance.HideLoadingDialog();
                    ((Command)ProceedToMeals)?.ChangeCanExecute();
                    ((Command)ProceedToPriority)?.ChangeCanExecute();
                    ((Command)ProceedToWeaponsCarriage)?.ChangeCanExecute();
                    ((Command)ProceedToUpgradeCabinPage)?.ChangeCanExecute();
                }
            }
        }

        public override bool ShouldShowInternationalSimCardOption
        {
            get
            {
                // True if any segment of any check-in journey is international. A missing booking
                // or journey list yields null, which becomes false.
                bool? isInternationalJourney = BookingManager.Instance.BookingDetail?.CheckInJourneys?.Select(o => o.Journey)?.Any(u => u.Segments.Items.Any(v => v.International));

                return isInternationalJourney ?? false;
            }
        }

        /// <summary>
        /// These flags are constant true, so the matching CanExecute predicates built in Init
        /// depend only on IsBusy.
        /// </summary>
        public override bool ShouldShowAddExperiences => true;

        public override bool ShouldShowPreCovid => true;

        public override bool ShouldShowPaidLounge => true;

        public override bool ShouldShowPB => true;

        public override bool ShouldShowCancelProtect => true;

        public override bool ShouldShowChangeBooking => true;

        /// <summary>
        /// Set by FetchUpdateContactStatus from the service response.
        /// </summary>
        private bool _IsUpdateContact;
        public override bool IsUpdateContact
        {
            get => _IsUpdateContact;
            set => SetObservableProperty(ref _IsUpdateContact, value);
        }
        
        /// <summary>
        /// Re-evaluated on every read, so it reflects the current server time and check-in state
        /// each time it is asked.
        /// </summary>
        public override bool IsChangeBookingAllowed => ValidateChangeBookingRules();

        /// <summary>
        /// Builds a change-booking web address from the retrieved reservation details. It asks the
        /// user to confirm, adding a special-fare warning when it applies, then opens the address
        /// and goes home.
        /// </summary>
        protected override async void ProceedToChangeBooking()
        {
            if (!IsChangeBookingAllowed)
            {
                return;
            }

            // Nulls become empty strings, so the IsNullOrEmpty checks below treat missing and
            // blank values alike.
            var reservationNumber = BookingRetrievalManager.Instance.ReservationNumber ?? string.Empty;
            var email = BookingRetrievalManager.Instance.Email ?? string.Empty;
            var lastName = BookingRetrievalManager.Instance.LastName ?? string.Empty;

            string changeBookingUrl = string.Empty;

            // Email is preferred over last name, and the reservation number is required either
            // way. Example: a reservation number and a last name with no email produce the ln form
            // of the address.
            if (!string.IsNullOrEmpty(reservationNumber) && !string.IsNullOrEmpty(email))
            {
                // The email and last name are URL encoded before they are joined into the query string.
                changeBookingUrl = ResponsiveWebHost + "/Booking/Manage?email=" + Uri.EscapeDataString(email) + "&rl=" + reservationNumber + "&state=CancelRebook&fromApp=true";
            }
            else if (!string.IsNullOrEmpty(lastName) && !string.IsNullOrEmpty(reservationNumber))
            {
                changeBookingUrl = ResponsiveWebHost + "/Booking/Manage?&ln=" + Uri.EscapeDataString(lastName) + "&rl=" + reservationNumber + "&state=CancelRebook&fromApp=true";
            }

            // With neither combination available, the method returns without showing any alert.
            if (string.IsNullOrEmpty(changeBookingUrl))
            {
                return;
            }

            var specialFareMessage = _goResources.GetString("ChangeBookingSpecialFare");
            var popupMessage = _goResources.GetString("ChangeBookingPopupMessage");

            // The special-fare check runs only when a list of fare types is configured and not
            // empty.
            if (Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance?.GoPastBCS?.FareTypes?.Any() ?? false)
            {
                try
                {
                    // warn about special fares booked on any segment of the booking
                    if (BookingManager.Instance.BookingDetail.CheckInJourneys.Any(jou => jou?.Journey?.Segments?.Items?.Any(seg => seg.Fares.Items.Any(far => Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.GoPastBCS.FareTypes.Contains(far.ProductClass))) ?? false))
                    {
                        // The special-fare text is placed in front of the normal message, with a
                        // blank line between them. If the check throws, the exception is reported
                        // and the plain message is kept.
                        popupMessage = specialFareMessage + "\r\n \r\n" + _goResources.GetString("ChangeBookingPopupMessage");
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            // The result is true when the user picks the Continue button.
            bool shouldContinue = await View.DisplayAlert(_goResources.GetString("ChangeBookingTitle"), popupMessage, _goResources.GetString("ContinueText"), _goResources.GetString("CancelText"));

            if (shouldContinue)
            {
                OpenURLCommand.Execute(changeBookingUrl);
                NavigateHomeCommand.Execute(null);
            }
        }

        /// <summary>
        /// Calls base.Init first, then replaces the hub's commands. It waits for the contact-update
        /// status, then waits for meal images and baggage names before setting up each ancillary
        /// type. Callers cannot await it because it returns void.
        /// </summary>
        public override async void Init()
        {
            base.Init();
           
            ProceedToChangeBookingCommand = new Command(ProceedToChangeBooking, () => !IsBusy && ShouldShowChangeBooking);
            ProceedToInternationalSimCommand = new Command(NavigateToInternationalSim, () => !IsBusy && ShouldShowInternationalSimCardOption);
            ProceedToAddExperienceCommand = new Command(NavigateToAddExperience, () => !IsBusy && ShouldShowAddExperiences);
            ProceedToAddPreCovid = new Command(NavigateToAddPreCovid, () => !IsBusy && ShouldShowPreCovid);
            // This command has no CanExecute predicate, so it stays enabled while busy.
            ProceedToUpdateContact = new Command(ProceedToUpdateContactMethod);
            // Each add-on command passes a callback that initializes the opened page's view model
            // with the page and 0.
            ProceedToPaidLounge = new Command(() => OpenAddOnPage<IPaidLoungePage>(page => ((IPaidLoungeViewModel)page.BindingContext).Init(page, 0)), () => !IsBusy && ShouldShowPaidLounge);
            ProceedToPB = new Command(() => OpenAddOnPage<IPBPage>(page => ((IPBViewModel)page.BindingContext).Init(page, 0)), () => !IsBusy && ShouldShowPB);
            ProceedToCancelProtect = new Command(() => OpenAddOnPage<ICancellationProtectionPage>(page => ((ICancellationProtectionViewModel)page.BindingContext).Init(page, 0)), () => !IsBusy && ShouldShowCancelProtect);

            // This is awaited, so IsUpdateContact is settled before any ancillary setup runs.
            await this.FetchUpdateContactStatus();

            await _goAncillaryManager.ShowMealsImages();
            await _goAncillaryManager.ShowBaggageNames();

            // The SsrBoughtFrom values differ on purpose in the calls below. Priority check-ins
            // are updated with Manage, while meals, cancel protection, paid lounge and PB use
            // NewBooking.
            _goAncillaryManager.SetUpMeals(true, SsrBoughtFrom.NewBooking);
            _goAncillaryManager.UpdateAddedMeals();
            _goAncillaryManager.SetUpWeapons();
            _goAncillaryManager.SetUpPriorityCheckIns(true);
            _goAncillaryManager.UpdateAddedPriorityCheckIns(SsrBoughtFrom.Manage);
            _goAncillaryManager.SetUpBags();
            // CabinJourneys is an empty list when booking data is missing, so setup still receives
            // a list.
            _goAncillaryManager.SetUpCabinUpgrades(CabinJourneys);
            _goAncillaryManager.SetUpCancelProtect(true);
            _goAncillaryManager.UpdateAddedCancelProtect(SsrBoughtFrom.NewBooking);
            _goAncillaryManager.SetUpPaidLounge(true);
            _goAncillaryManager.UpdateAddedPaidLounge(SsrBoughtFrom.NewBooking);
            _goAncillaryManager.SetUpPB(true);
            _goAncillaryManager.UpdateAddedPB(SsrBoughtFrom.NewBooking);
        }
        #endregion

        /// <summary>
        /// Sets meal restriction with first depature date and Origin of manage booking
        /// </summary>
        protected override Tuple<DateTime?, string> SetMealRestrictionTime()
        {
            // The station is always the origin of the first check-in journey, whichever date is
            // chosen below.
            var outboundDepartureStation = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey.Designator.Origin;

            var outboundDepartureDate = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.DepartureDate;

            // to support single pax round trip
            return new Tuple<DateTime?, string>(
                    (BookingManager.Instance.BookingDetail.IsRoundTrip) ? (UseOutboundOrReturn(outboundDepartureDate, outboundDepartureStation)
                    ? outboundDepartureDate : BookingManager.Instance.BookingDetail.CheckInJourneys[1].Journey.DepartureDate)
                    : outboundDepartureDate,
                    outboundDepartureStation);
        }

        /// <summary>
        /// A null summary is passed back as null. Otherwise the convenience fee is included in the
        /// total, and the same object is returned.
        /// </summary>
        protected override ITotalCostSummaryItemViewModel SetMainTotalCostState(ITotalCostSummaryItemViewModel totalCost)
        {
            if(totalCost == null)
            {
                return null;
            }
            totalCost.ShouldIncludeConvenienceFeeCost = true;
            return totalCost;
        }

        /// <summary>
        /// Used to determine to NavigateToChangeBooking or not
        /// </summary>
        protected virtual bool ValidateChangeBookingRules()
        {
            //Cut-off time before departure when change booking option allowed.
            MelnoRiaBookingSettings melnoRiaBookingSettings = Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.MelnoRiaBookingSettings;

            int cutoffHour = 2;
            int cutoffMinute = 00;

            // Null when the booking or its journeys are missing, which makes the method return
            // false.
            bool? isCheckedIn = BookingManager.Instance.BookingDetail?.CheckInJourneys?.Select(x => x.Journey).SelectMany(x => x.Segments?.Items)?.SelectMany(x => x.PassengerSegments)?.Any(x => x.LiftStatus == LiftStatus.CheckedIn);

            // Only the first segment of each journey is tested against the cutoff.
            var firstSegments = BookingManager.Instance.BookingDetail?.CheckInJourneys.Select(o => o.Journey).Select(w => w.Segments?.Items?.FirstOrDefault()).ToList();

            bool? isInternationalFlight = BookingManager.Instance.BookingDetail?.CheckInJourneys?.Select(o => o.Journey)?.Any(u => u.Segments.Items.Any(v => v.International));

            if (melnoRiaBookingSettings != null)
            {
                // A single international segment anywhere applies the international cutoff to the
                // whole booking.
                if (isInternationalFlight == true)
                {
                    cutoffHour = System.Convert.ToInt32(melnoRiaBookingSettings.MelnoRiaBookingSetting.ChangeTimeRestriction.International.Hour);
                    cutoffMinute = System.Convert.ToInt32(melnoRiaBookingSettings.MelnoRiaBookingSetting.ChangeTimeRestriction.International.Minute);
                }
                else
                {
                    cutoffHour = System.Convert.ToInt32(melnoRiaBookingSettings.MelnoRiaBookingSetting.ChangeTimeRestriction.Domestic.Hour);
                    cutoffMinute = System.Convert.ToInt32(melnoRiaBookingSettings.MelnoRiaBookingSetting.ChangeTimeRestriction.Domestic.Minute);
                }
            }

            // Segments that have already departed by server time are filtered out first, so a
            // departed outbound leg does not block changing the return. Example: server 10:00 UTC
            // with a 2h00 cutoff blocks a leg departing 11:30 UTC (12:00 > 11:30) but not one
            // departing 13:00.
            var cancelInvalid = firstSegments.Where(jou =>
                {
                    // Converted by departure station, the same way as the cutoff test below.
                    DateTime journeyDepartureUtcTime = TimeZoneHelper.ConvertToUtcByStationCode(jou.DepartureTime, jou.DepartureStation);

                    DateTime? serverTimeUTC = BookingManager.Instance.ServerInfo?.ServerTimeUtc;
                    if(serverTimeUTC == null)
                    {
                        return false;
                    }
                    return (journeyDepartureUtcTime > serverTimeUTC);
                }).Any(o =>
                {
                    // A missing server time gives a null cutoff, so that segment does not block
                    // the change.
                    DateTime? changeCutOffTime = BookingManager.Instance.ServerInfo?.ServerTimeUtc.AddHours(cutoffHour).AddMinutes(cutoffMinute);
                    DateTime bookingDepartureTime = TimeZoneHelper.ConvertToUtcByStationCode(o.DepartureTime, o.DepartureStation);
                    if(changeCutOffTime == null)
                    {
                        return false;
                    }
                    return changeCutOffTime > bookingDepartureTime;
                });

            // All three conditions must hold: check-in data is present, nobody is checked in, and
            // no segment is inside the cutoff.
            return isCheckedIn != null && !(bool)isCheckedIn && !cancelInvalid;

        }

        #region International Sim

        /// <summary>
        /// Runs only when a URL is configured. The log call is awaited before the URL opens, so a
        /// failed log skips opening it and the exception is reported.
        /// </summary>
        protected async void NavigateToInternationalSim()
        {
            if (!string.IsNullOrEmpty(InternationalSimCardUrl))
            {
                try
                {
                    GenrateRotingInfoText();  //Generate Roting Info

                    payloadmodel.pnr = BookingManager.Instance.BookingDetail?.RecordLocator;
                    payloadmodel.eMailAddress = BookingManager.Instance?.BookingContact?.EmailAddress;
                    // The phone number falls back from home to other to work phone, taking the
                    // first value that is not null.
                    payloadmodel.mobileNumber = BookingManager.Instance?.BookingContact.HomePhone ?? BookingManager.Instance.BookingContact.OtherPhone ?? BookingManager.Instance?.BookingContact?.WorkPhone;
                    payloadmodel.redirectionDate = DateTime.Now;
                    await DependencyService.Get<IGoResourceService>().SaveExperienceAndINTLSIMLogs(payloadmodel, false);

                    OpenURLCommand.Execute(InternationalSimCardUrl);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }

        #endregion

        #region Add Experience
        /// <summary>
        /// Same flow as the International SIM link, except the log call passes true instead of
        /// false.
        /// </summary>
        protected async void NavigateToAddExperience()
        {
            if (!string.IsNullOrEmpty(AddExperienceUrl))
            {
                try
                {
                    GenrateRotingInfoText();  //Generate Roting Info

                    payloadmodel.pnr = BookingManager.Instance.BookingDetail?.RecordLocator;
                    payloadmodel.eMailAddress = BookingManager.Instance?.BookingContact?.EmailAddress;
                    payloadmodel.mobileNumber = BookingManager.Instance?.BookingContact.HomePhone ?? BookingManager.Instance.BookingContact.OtherPhone ?? BookingManager.Instance?.BookingContact?.WorkPhone;
                    payloadmodel.redirectionDate = DateTime.Now;
                    await DependencyService.Get<IGoResourceService>().SaveExperienceAndINTLSIMLogs(payloadmodel, true);

                    OpenURLCommand.Execute(AddExperienceUrl);
                    
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }

        #endregion

        #region Pre-COVID19
        /// <summary>
        /// Uses its own PreCovidModel but copies routeInfo from the shared payloadmodel, which
        /// GenrateRotingInfoText has just refreshed.
        /// </summary>
        protected async void NavigateToAddPreCovid()
        {
            if (!string.IsNullOrEmpty(AddPreCovidUrl))
            {
                try
                {

                    GenrateRotingInfoText();  //Generate Roting Info
                    var PCPayload = new PreCovidModel();
                    PCPayload.RecordLocator = BookingManager.Instance.BookingDetail?.RecordLocator;
                    PCPayload.EmailAddress = BookingManager.Instance?.BookingContact?.EmailAddress;
                    PCPayload.MobileNumber = BookingManager.Instance?.BookingContact.HomePhone ?? BookingManager.Instance.BookingContact.OtherPhone ?? BookingManager.Instance?.BookingContact?.WorkPhone;
                    PCPayload.RedirectionDate = DateTime.Now;
                    PCPayload.RouteInfo = payloadmodel.routeInfo;
                    PCPayload.IsLiveEnv = GoHelper.GetEnvironment();

                    await DependencyService.Get<IGoResourceService>().AddPreCovid(PCPayload);

                    OpenURLCommand.Execute(AddPreCovidUrl);
                   
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds payloadmodel.routeInfo from station codes. One journey gives a chain such as
        /// "A-B-C" for segments A-B and B-C. Two journeys returning to the start give "A-B-A".
        /// Other multi-journey bookings give journeys separated by "|", such as "A-B|C-D". With no
        /// journeys, no case matches and routeInfo keeps its earlier value.
        /// </summary>
        private void GenrateRotingInfoText()
        {
            try
            {
                bool OneWayAllJourney = BookingManager.Instance.BookingDetail.Journeys.Count == 1;
                // The trip is a round trip back to the start only with exactly two journeys where
                // the first origin equals the last destination. Any other count of two or more
                // takes the multi-place path.
                bool itsRoundTripWithSamePlaceTobackYear = BookingManager.Instance.BookingDetail.Journeys.Count == 2 && BookingManager.Instance.BookingDetail.Journeys.FirstOrDefault().Origin == BookingManager.Instance.BookingDetail.Journeys.LastOrDefault().Destination;
                bool itsRoundTripWithMultiplePlace = BookingManager.Instance.BookingDetail.Journeys.Count >= 2 && !itsRoundTripWithSamePlaceTobackYear;

                string OnewayJoneys = "";

                string roundTripJourneyA = "", roundTripJourneyB = "";

                string AllOwJoneys = "";

                int OneWayTicket = 0;
                foreach (var j in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (OneWayAllJourney)
                    {
                        // A lone segment gives "Origin-Destination". Longer journeys add each
                        // later destination after a dash.
                        if (j.Segments.Items.Count == 1)
                        {
                            foreach (var seg in j.Journey.Segments.Items)
                            {
                                OnewayJoneys = OnewayJoneys + seg.Origin + "-" + seg.Destination;
                            }

                            payloadmodel.routeInfo = OnewayJoneys;
                        }
                        else
                        {
                            int j1 = 0;
                            foreach (var seg in j.Journey.Segments.Items)
                            {
                                if (j1 == 0)
                                {
                                    OnewayJoneys = OnewayJoneys + seg.Origin + "-" + seg.Destination;
                                }
                                else
                                {
                                    OnewayJoneys = OnewayJoneys + "-" + seg.Destination;
                                }

                                j1++;
                            }

                            payloadmodel.routeInfo = OnewayJoneys;
                        }
                    }

                    if (itsRoundTripWithSamePlaceTobackYear)
                    {
                        // The first journey builds part A with its origin. Later journeys add only
                        // destinations to part B, since their origin repeats A's end.
                        if (OneWayTicket == 0)
                        {
                            if (j.Journey.Segments.Items.Count == 1)
                            {
                                foreach (var seg in j.Journey.Segments.Items)
                                {
                                    roundTripJourneyA = roundTripJourneyA + seg.Origin + "-" + seg.Destination;
                                }
                            }
                            else
                            {
                                int j1 = 0;
                                foreach (var seg in j.Journey.Segments.Items)
                                {
                                    if (j1 == 0)
                                    {
                                        roundTripJourneyA = roundTripJourneyA + seg.Origin + "-" + seg.Destination;
                                    }
                                    else
                                    {
                                        roundTripJourneyA = roundTripJourneyA + "-" + seg.Destination;
                                    }

                                    j1++;
                                }
                            }

                            OneWayTicket = OneWayTicket + 1;
                        }
                        else
                        {
                            if (j.Journey.Segments.Items.Count == 1)
                            {
                                foreach (var seg in j.Journey.Segments.Items)
                                {
                                    roundTripJourneyB += seg.Destination;
                                }
                            }
                            else
                            {
                                int j1 = 0;
                                foreach (var seg in j.Journey.Segments.Items)
                                {
                                    if (j1 == 0)
                                    {
                                        roundTripJourneyB += seg.Destination;
                                    }
                                    else
                                    {
                                        roundTripJourneyB = roundTripJourneyB + "-" + seg.Destination;
                                    }

                                    j1++;
                                }
                            }
                        }
                        // Rewritten on each pass, so the value left after the last journey is the
                        // full route.
                        payloadmodel.routeInfo = roundTripJourneyA + "-" + roundTripJourneyB;
                    }

                    if (itsRoundTripWithMultiplePlace)
                    {
                        int j1 = 0;
                        foreach (var seg in j.Journey.Segments.Items)
                        {
                            if (j.Journey.Segments.Items.Count == 1)
                            {
                                // Each journey's text ends with "|". Example: single-segment
                                // journeys A-B and C-D build "A-B|C-D|". Two segments A-B and B-C
                                // build "A-B-C|".
                                AllOwJoneys = AllOwJoneys + seg.Origin + "-" + seg.Destination + "|";
                            }
                            else
                            {
                                if (j1 == 0)
                                {
                                    AllOwJoneys = AllOwJoneys + seg.Origin + "-" + seg.Destination;
                                }
                                else
                                {
                                    AllOwJoneys = AllOwJoneys + "-" + seg.Destination + "|";
                                }

                                j1++;
                            }

                        }
                    }
                }

                // Only the multi-place string is trimmed and written. For that case, routeInfo
                // changes only when the text is not blank and ends with a pipe.
                if (!string.IsNullOrWhiteSpace(AllOwJoneys) && AllOwJoneys.EndsWith("|", StringComparison.Ordinal))
                {
                    // Remove '|' last chracter from the end
                    string pattern = AllOwJoneys;
                    string result = pattern.Remove(AllOwJoneys.Length - 1, 1);
                    payloadmodel.routeInfo = result;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Returns false only when the sale source's domain code equals one of the two literal
        /// codes. A missing SaleDetails, or an exception that is reported, gives true.
        /// </summary>
        public bool CheckBookingFromUser()
        {
            try
            {
                if (BookingSaleInfo.Instance.SaleDetails?.source?.domainCode == "EXT" || BookingSaleInfo.Instance.SaleDetails?.source?.domainCode == "DEF")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return true;
        }

        #region Update Contact
        /// <summary>
        /// Asks the service whether this record locator's contact can be updated. On a successful
        /// response, the flag takes the boolean response. An unsuccessful response leaves it
        /// unchanged.
        /// </summary>
        public async Task FetchUpdateContactStatus()
        {
            try
            {
                var result = await DependencyService.Get<IGoResourceService>().PNRUpdateCount(BookingManager.Instance.BookingDetail?.RecordLocator);
                if (result?.DidSucceed == true)
                {
                    // A null ResponseObject makes the cast throw, and the catch then sets the flag
                    // to false.
                    IsUpdateContact = (bool)result?.ResponseObject;
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsUpdateContact = false;
            }
        }
        #endregion
    }
}
