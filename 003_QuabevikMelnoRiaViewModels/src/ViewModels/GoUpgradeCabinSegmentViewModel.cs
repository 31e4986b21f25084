/*
 * Handles one flight segment that a passenger can upgrade to a higher cabin or move back down
 * from. Assigning UpgradeSegment fills the station, price and currency properties.
 * StartUpgradeCommand then toggles on IsUpgraded. The upgrade path sells the upgrade, auto-assigns
 * a seat, adds meals and priority check-ins, and reloads the price summary. The downgrade path
 * removes the upgrade, resells the committed seats, deletes the meals and priority check-ins sold
 * for the upgrade, and reloads the price summary. On failure the booking is reset and the shared
 * ancillary lists are rebuilt, or, when the original seat cannot be resold, the user is sent back
 * to the manage-booking page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Extensions;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Plugin.Vibrate;
using Xamarin.Forms;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;
using Leg = MelnoRia.Services.DllCode.MobileViewModels.Models.Leg;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoUpgradeCabinSegmentViewModel : BaseViewModel
    {
        #region Variables

        /// <summary>
        /// Backing field for UpgradeSegment; it is only meant to be set through the property, whose
        /// setter also runs setValues.
        /// </summary>
        private UpgradeSegment _upgradeSegment;
        /// <summary>
        /// Supplies the button text and toast titles; the constructor fetches a new instance for
        /// each view model.
        /// </summary>
        protected readonly IResources _goResources;

        /// <summary>
        /// Decides which direction the next command runs. It starts false, so the first tap
        /// upgrades.
        /// </summary>
        private bool _isUpgraded;

        private readonly ICabinUpgradeService _cabinUpgradeService;
        private readonly IGoSsrService _goSsrService;
        private readonly IBookingService _bookingService;
        /// <summary>
        /// Shared singleton. resetBooking rebuilds its lists, and the meal methods below add and
        /// remove its cabin-upgrade meal entries directly.
        /// </summary>
        private readonly GoAncillaryManager _goAncillaryManager;

        private ICommand _startUpgradeCommand;
        /// <summary>
        /// Set by resellOriginalSeat and read by startUpgrade after a failed downgrade. Downgrade
        /// can fail before resellOriginalSeat runs. In that case the flag keeps its earlier value,
        /// which is false if no downgrade has run yet.
        /// </summary>
        private bool _resellSeatsDidSucceed;
        private readonly IErrorMessageService _errorMessageService;

        #endregion

        #region Properties

        /// <summary>
        /// Checked together with IsBusy, both in the command's CanExecute and again at the top of
        /// startUpgrade.
        /// </summary>
        public bool IsCancellable { get; set; }

        public IGoUpgradeCabinPage UpgradeCabinPage { get; set; }

        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }

        public string Price { get; set; }

        public string CurrencyCode { get; set; }

        /// <summary>
        /// Passed to SellUpgrade. SegmentKey, in contrast, is what Downgrade and the seat
        /// auto-assignment receive.
        /// </summary>
        public string UpgradeKey { get; set; }

        public ICommand StartUpgradeCommand
        {
            get => _startUpgradeCommand;
            set => SetObservableProperty(ref _startUpgradeCommand, value);
        }

        /// <summary>
        /// ButtonText is computed from this flag, so the setter raises its change notification as
        /// well.
        /// </summary>
        public bool IsUpgraded
        {
            get => _isUpgraded;

            set
            {
                SetObservableProperty(ref _isUpgraded, value);
                OnPropertyChanged(nameof(ButtonText));
            }
        }

        public string SegmentKey { get; set; }

        /// <summary>
        /// For example, once an upgrade succeeds the button shows the resource "CancelUpgradeText";
        /// after a downgrade it shows "UpgradeToGoMoreText" again.
        /// </summary>
        public string ButtonText => IsUpgraded ? _goResources.GetString("CancelUpgradeText")
                                      : _goResources.GetString("UpgradeToGoMoreText");

        public Journey ParentJourney { get; set; }
        /// <summary>
        /// Storing the value before calling setValues matters, because setValues reads the property
        /// back. The derived properties are plain auto-properties and raise no change notifications
        /// of their own.
        /// </summary>
        public UpgradeSegment UpgradeSegment
        {
            get => _upgradeSegment;

            set
            {
                SetObservableProperty(ref _upgradeSegment, value);

                setValues();
            }
        }
        #endregion

        #region Costructors and Setters

        /// <summary>
        /// Each service comes from DependencyService as a new instance, except the error message
        /// service, which IOCHelper resolves.
        /// </summary>
        public GoUpgradeCabinSegmentViewModel()
            : base(false, false)
        {
            _goResources = DependencyService.Get<IResources>(DependencyFetchTarget.NewInstance);
            _cabinUpgradeService = DependencyService.Get<ICabinUpgradeService>(DependencyFetchTarget.NewInstance);
            _goSsrService = DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance);
            _bookingService = DependencyService.Get<IBookingService>(DependencyFetchTarget.NewInstance);

            // The same two conditions are checked again inside startUpgrade.
            StartUpgradeCommand = new Command(startUpgrade, () => !IsBusy && IsCancellable);
            _goAncillaryManager = GoAncillaryManager.Instance;

            _errorMessageService =
                IOCHelper.Instance.Resolve<IErrorMessageService>();
        }

        /// <summary>
        /// Price and currency come from the first upgrade's first service charge. For example, with
        /// an Amount of 25 and a currency code of EUR, Price becomes 25's ToString text and
        /// CurrencyCode becomes EUR. If either list is empty, FirstOrDefault yields null and the
        /// chained access throws NullReferenceException.
        /// </summary>
        private void setValues()
        {
            ArrivalStation = UpgradeSegment.ArrivalStation;
            DepartureStation = UpgradeSegment.DepartureStation;

            Price = UpgradeSegment.Upgrades.FirstOrDefault()
                .Fee.ServiceCharges.FirstOrDefault()
                .Amount.ToString();

            CurrencyCode = UpgradeSegment.Upgrades.FirstOrDefault()
                .Fee.ServiceCharges.FirstOrDefault()
                .CurrencyCode;
        }
        #endregion

        #region Process

        /// <summary>
        /// The method is async void, so callers cannot await it. The vibration runs before the
        /// guard, so a tap that is ignored still vibrates.
        /// </summary>
        private async void startUpgrade()
        {
            CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

            if (!IsCancellable || IsBusy)
                return;

            if (!IsUpgraded)
            {
                // Setting IsBusy before the first await makes any second tap return at the guard
                // while the network chain runs.
                IsBusy = true;

                var response = await cabinUpgradeNetworkCalls();

                if (!response.DidSucceed)
                {
                    // The booking is reset before IsBusy is cleared, so the user cannot start a
                    // new attempt on a half-changed booking.
                    await resetBooking();

                    IsBusy = false;

                    // Only this server error code shows the server's own message in a toast. Every
                    // other failure shows the generic "booking is as it was" toast.
                    if (response.ErrorCode == "nsk-server:ClassNotAvailable")
                        displayErrorDialog(response);
                    else
                        displayResetDialog(true);

                    return;
                }

                // This must be set before retrieveAndDisplayToast, because that method picks its
                // texts from IsUpgraded rather than from its parameter.
                IsUpgraded = true;

                retrieveAndDisplayToast(true);
            }
            else
            {
                IsBusy = true;

                var response = await cabinDowngradeNetworkCalls();

                if (!response.DidSucceed)
                {
                    // If the original seat could not be resold, the booking is not reset. The user
                    // is told and navigated to the manage-booking page instead.
                    if (!_resellSeatsDidSucceed)
                    {
                        IsBusy = false;
                        await displayFailedResellSeatsDialog();
                        await returnToRetrievePage();
                    }
                    else
                    {
                        // Any other downgrade failure resets the booking and sets IsUpgraded back
                        // to false before showing the reset toast.
                        await resetBooking();

                        IsBusy = false;
                        IsUpgraded = false;

                        displayResetDialog(false);
                    }

                    return;
                }

                IsUpgraded = false;

                retrieveAndDisplayToast(false);
            }
        }

        /// <summary>
        /// The ancillary lists are rebuilt only when ResetAndReloadBooking succeeds. Meals, bags,
        /// priority check-ins and weapons are each set up first and then updated. The reset's
        /// result is not passed back to the caller.
        /// </summary>
        private async Task resetBooking()
        {
            var response = await CabinUpgradeService.Instance.ResetAndReloadBooking();
            if (response.DidSucceed)
            {
                _goAncillaryManager.SetUpMeals(true, SsrBoughtFrom.NewBooking);
                _goAncillaryManager.SetUpBags();
                _goAncillaryManager.SetUpPriorityCheckIns(true);
                _goAncillaryManager.SetUpWeapons();
                _goAncillaryManager.UpdateAddedMeals();
                _goAncillaryManager.UpdateAddedBags();
                _goAncillaryManager.UpdateAddedPriorityCheckIns(SsrBoughtFrom.NewBooking);
                _goAncillaryManager.UpdateAddedWeapons();
            }
        }

        private void displayErrorDialog(Result response)
        {
            ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(response));
        }

        /// <summary>
        /// The title comes from resources, while the description is fixed English text chosen by
        /// the direction.
        /// </summary>
        private void displayResetDialog(bool isUpgrade)
        {
            ToastManager.Instance.ShowToast(new Toast
            {
                Type = Plugin.Toasts.ToastNotificationType.Error,
                Title = isUpgrade ? _goResources.GetString("CabinUpgradeToastTitle") : _goResources.GetString("CabinDowngradeToastTitle"),
                Description = isUpgrade ? "The upgrade could not be completed. Your booking is as it was before."
                                        : "The upgrade could not be cancelled. Your booking is as it was before."
            });
        }

        /// <summary>
        /// Runs synchronously and returns a completed task so the caller can await it.
        /// </summary>
        private Task displayFailedResellSeatsDialog()
        {
            ToastManager.Instance.ShowToast(new Toast
            {
                Type = Plugin.Toasts.ToastNotificationType.Error,
                Title = _goResources.GetString("CabinDowngradeToastTitle"),
                Description = "Your original seat could not be given back. Please retrieve your booking again."
            });
            return Task.CompletedTask;
        }

        private Task returnToRetrievePage()
        {
            // Runs the shared manage-booking navigation command with a null parameter.
            global::MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands.NavigateManageBookingCommand.Execute(null);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Callers do not await this method. IsBusy stays true until the in-state booking has been
        /// retrieved. The retrieval result is not checked, so the success toast is shown either
        /// way.
        /// </summary>
        private async void retrieveAndDisplayToast(bool isUpgrade)
        {
            await BookingService.Instance.RetrieveInStateBooking();
            
            IsBusy = false;

            string gomoreCabinUpgradeSuccess = IsUpgraded ? _goResources.GetString("GoMoreCabinUpgradeSuccess") : _goResources.GetString("GoMoreCabinDowngradeSuccess");
            ToastManager.Instance.ShowToast(new Toast
            {
                Type = Plugin.Toasts.ToastNotificationType.Info,
                Title = IsUpgraded ? _goResources.GetString("CabinUpgradeToastTitle") : _goResources.GetString("CabinDowngradeToastTitle"),
                Description = gomoreCabinUpgradeSuccess
            });
        }

        /// <summary>
        /// The steps run in order, and each one runs only if the one before it succeeded: sell the
        /// upgrade, auto-assign a seat, sell meals, refresh the added meals, sell priority
        /// check-ins, then fetch the price summary. An exception is reported to GoAppCenter and
        /// falls through to the final return.
        /// </summary>
        private async Task<Result> cabinUpgradeNetworkCalls()
        {
            var response = new Result();

            try
            {
                response = await CabinUpgradeService.Instance.SellUpgrade(UpgradeKey);

                if (response.DidSucceed)
                {
                    var processSeatResponse = await processSeats();
                    if (processSeatResponse.DidSucceed)
                    {
                        var result = await this.sellCabinUpgradeMeals();

                        if (result.DidSucceed)
                        {
                            // Refreshes the manager's added-meal state right after the sale,
                            // before priority check-ins are attempted.
                            _goAncillaryManager.UpdateAddedMeals();

                            var prioCheckinResult  = await sellPriorityCheckIns();

                            if (prioCheckinResult.DidSucceed)
                            {
                                var res = await BookingService.Instance.RetrievePriceSummary();

                                if (res.DidSucceed)
                                    return new Result
                                    {
                                        DidSucceed = true
                                    };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // A failed SellUpgrade response is returned as it stands; a later failure yields a failed result.
            return response.DidSucceed ? new Result { DidSucceed = false } : response;
        }

        /// <summary>
        /// Mirrors the upgrade chain in reverse: remove the upgrade, resell the original seat,
        /// delete the upgrade meals, delete the priority check-ins, then fetch the price summary.
        /// There is no try/catch here, so an exception reaches startUpgrade. Any failure returns a
        /// new failed result without the step's error code.
        /// </summary>
        private async Task<Result> cabinDowngradeNetworkCalls()
        {
            var downgradeRes = await CabinUpgradeService.Instance.Downgrade(SegmentKey);

            if (downgradeRes.DidSucceed)
            {
                var reSellResponse = await resellOriginalSeat();
                if (reSellResponse.DidSucceed)
                {
                    var mealResult = await this.revertCabinUpgradeMeals();

                    if (mealResult.DidSucceed)
                    {
                        var unsellPrioCheckinRes = await unsellpriorityCheckIns();

                        if (unsellPrioCheckinRes.DidSucceed)
                        {
                            var res = await BookingService.Instance.RetrievePriceSummary();

                            if (res.DidSucceed)
                                return new Result
                                {
                                    DidSucceed = true
                                };
                        }
                    }
                }
            }

            return new Result
            {
                DidSucceed = false
            };
        }

        /// <summary>
        /// Builds a dictionary of SSR keys to quantities and sells it in one call. It covers every
        /// passenger, every leg of the check-in segments matching this segment's stations, and
        /// every cabin-upgrade SSR code that is also a meal code.
        /// </summary>
        private async Task<Result> sellCabinUpgradeMeals()
        {
            var meals = new Dictionary<string, int>();
            PassengerSsrAvailability paxSsrAvailability;

            MealsSelectionViewModel passengerSsrAvailabilityToMealsSelection;
            IEnumerable<MealsSelectionViewModel> purchasedMealsByStationAndSsrCode;

            KeyValuePair<string, SsrDetail> ssrDetail;

            try
            {
                var cabinUpgradeSsrCodes = (await _cabinUpgradeService.GetCabinUpgradeSsrCodes())
                    .Where(s => GoAncillaryManager.MealsSsrList.Contains(s))
                    .ToList();

                var checkInJourneys = BookingManager.Instance.BookingDetail?.CheckInJourneys;

                var passengers = BookingManager.Instance.Passengers;
                // Without check-in journeys or passengers there is nothing to match, so the method
                // fails before any network sale.
                if (checkInJourneys is null || passengers is null)
                    return new Result {DidSucceed = false};

                var items = checkInJourneys
                        .Select(x => x.Journey)
                        .SelectMany(x => x.Segments.Items)
                        .Where(x => x.DepartureStation == this.DepartureStation && x.ArrivalStation == this.ArrivalStation);

                if (items is null)
                    return new Result {DidSucceed = false};

                foreach (var passenger in passengers)
                {
                    foreach (var item in items.SelectMany(legSegment => legSegment.LegItems.Items))
                    {
                        foreach (var ssrCode in cabinUpgradeSsrCodes)
                        {
                            // When no detail is found, this is the default pair, whose Value is
                            // null.
                            ssrDetail = _goSsrService.GetSsrDetailFromLegSsrs(ssrCode, item.DepartureStation, item.ArrivalStation, passenger.Key, item.StandardTimeOfDeparture).FirstOrDefault();

                            purchasedMealsByStationAndSsrCode = _goAncillaryManager.GetPurchasedMealsList(passenger.Key, item.ArrivalStation, item.DepartureStation, item.StandardTimeOfDeparture, true)
                            .Where(s => s.SsrCode == ssrCode);

                            // Counts both meals already chosen and meals already bought for this
                            // passenger, leg and code.
                            var sum = purchasedMealsByStationAndSsrCode.Sum(m => m.SelectedCount) +
                                        purchasedMealsByStationAndSsrCode.Sum(m => m.PurchasedCount);

                            // A lifted comparison against a null limit is false, which makes the
                            // negation true. The Value null check is therefore what excludes
                            // missing details. For example, with a limit of 1 and a sum of 1 the
                            // meal is skipped; with a sum of 0 one meal is added.
                            if (!(sum >= ssrDetail.Value?.LimitPerPassenger) && ssrDetail.Value != null)
                            {
                                // Dictionary.Add throws if the same SSR key comes up twice. The
                                // catch below then reports the exception, and whatever was
                                // gathered so far is still sold.
                                meals.Add(ssrDetail.Key, 1);

                                paxSsrAvailability = ssrDetail.Value.PassengersAvailability[passenger.Key];

                                passengerSsrAvailabilityToMealsSelection =
                                    _goAncillaryManager.PaxSsrAvailabilityToMealsSelection(paxSsrAvailability);

                                // The meal is tagged as bought from CabinUpgrade so that
                                // revertCabinUpgradeMeals and clearPurchasedMealsOfCabinUpgrade
                                // can find it later.
                                addItemsToPurchasedMeals(passengerSsrAvailabilityToMealsSelection,
                                item.DepartureStation, item.ArrivalStation, passenger.Key);
                            }

                        }
                    }
                }

                // When no meal qualifies, success is returned without calling the SSR service.
                if (!meals.Any())
                    return new Result {DidSucceed = true};
            }
            catch (Exception e)
            {
                // After an exception, execution continues to the sale below with any entries
                // already collected.
                GoAppCenter.Instance.SendException(e);
            }

            // The cast gives access to SellSsrsByKey on the same service instance.
            var result = await ((ISSRService)_goSsrService).SellSsrsByKey(meals, true, true);

            return result;
        }

        /// <summary>
        /// Finds the manager's purchased-meal entry for the given stations and appends the meal to
        /// that passenger's list. The passenger entry is created if missing. If no segment entry
        /// matches, FirstOrDefault yields null and the PassengerMeals access throws.
        /// </summary>
        private void addItemsToPurchasedMeals(MealsSelectionViewModel purchasedMeal, string departureStation, string arrivalStation, string passengerKey)
        {
            purchasedMeal.SsrBoughtFrom = SsrBoughtFrom.CabinUpgrade;
            var purchasedMeals = _goAncillaryManager.PurchasedMealsSegments
                .FirstOrDefault(p => p.ArrivalStation == arrivalStation
                && p.DepartureStation == departureStation).PassengerMeals;

            var passengerMeals = purchasedMeals.FirstOrDefault(p => p.PassengerKey == passengerKey);

            if (passengerMeals == null)
            {
                var paxMeals = new PassengerMealsViewModel(true)
                {
                    PassengerKey = passengerKey
                };

                paxMeals.PurchasedMeals.Add(purchasedMeal);
                purchasedMeals.Add(paxMeals);
            }
            else
                passengerMeals.PurchasedMeals.Add(purchasedMeal);
        }

        /// <summary>
        /// Gathers the SSR keys of every meal tagged CabinUpgrade on this segment's legs and
        /// deletes them on the server. Only after a successful delete does it drop the local
        /// entries, retrieve the booking and refresh the added meals. On success it returns the
        /// booking retrieval result.
        /// </summary>
        private async Task<Result> revertCabinUpgradeMeals()
        {
            var legItems = getLegItemsFromCheckInJourney(this.ArrivalStation, this.DepartureStation);

            var meals = new List<string>();

            foreach (var legItem in legItems)
            {
                var paxMealsList = _goAncillaryManager.PurchasedMealsSegments
                    .Where(p => p.DepartureStation == legItem.DepartureStation 
                    && p.ArrivalStation == legItem.ArrivalStation);

                foreach (var meal in paxMealsList)
                {
                    foreach (var passenger in meal.PassengerMeals)
                    {
                        var purchasedMeals = passenger.PurchasedMeals.Where(p => p.SsrBoughtFrom == SsrBoughtFrom.CabinUpgrade);

                        foreach (var purchasedMeal in purchasedMeals)
                        {
                            meals.AddRange(AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(passenger.PassengerKey,
                          ParentJourney?.SellKey,
                          purchasedMeal.SsrCode,
                          false, 1));
                        }
                    }
                }
            }

            // The local purchased-meal list stays untouched if this delete fails, so the server
            // and local state are not split.
            var response = await ((ISSRService)_goSsrService).DeleteSsrs(meals);

            if (response.DidSucceed)
            {
                clearPurchasedMealsOfCabinUpgrade();
                var bookingResult = await _bookingService.RetrieveInStateBooking();

                if (bookingResult.DidSucceed)
                {
                    _goAncillaryManager.UpdateAddedMeals();

                    return bookingResult;
                }
            }

            return new Result { DidSucceed = false };
        }

        /// <summary>
        /// Removes only meals tagged CabinUpgrade; meals bought any other way remain.
        /// </summary>
        private void clearPurchasedMealsOfCabinUpgrade()
        {
            var legItems = getLegItemsFromCheckInJourney(this.ArrivalStation, this.DepartureStation);

            foreach (var legItem in legItems)
            {
                var paxMealsList = _goAncillaryManager.PurchasedMealsSegments
                    .Where(p => p.DepartureStation == legItem.DepartureStation 
                    && p.ArrivalStation == legItem.ArrivalStation);

                foreach (var meal in paxMealsList)
                {
                    foreach (var passenger in meal.PassengerMeals)
                    {
                        passenger.PurchasedMeals.RemoveAll(p => p.SsrBoughtFrom == SsrBoughtFrom.CabinUpgrade);
                    }
                }
            }
        }

        /// <summary>
        /// Note the parameter order: arrival first, then departure. Callers pass this segment's
        /// stations in that order.
        /// </summary>
        private List<Leg> getLegItemsFromCheckInJourney(string arrivalStation, string departureStation)
        {
            // Segments of the check-in journeys are filtered on the stations of
            // this segment.
            IEnumerable<Segment> characters =
                BookingManager.Instance.BookingDetail.CheckInJourneys.Select(
                    x => x.Journey).SelectMany(x => x.Segments.Items).Where(s => s.ArrivalStation == arrivalStation && s.DepartureStation == departureStation);

            var list = new List<Leg>();
            foreach (var segment in characters)
            {
                foreach (var item in segment.LegItems.Items)
                {
                    list.Add(item);
                }
            }
            return list;
        }
        /// <summary>
        /// The flag is set to true first and cleared only when the seat sale fails. Without
        /// committed seats the method falls back to auto-assignment, and the flag stays true even
        /// if that fails.
        /// </summary>
        private async Task<Result> resellOriginalSeat()
        {
            this._resellSeatsDidSucceed = true;

            if (AncillaryManager.Instance.CommittedPurchasedSeats?.Any() != true)
                return await processSeats();

            // SelectedSeats is replaced with a clone of the committed seats. Only the seats on
            // this segment's stations are then sold again.
            AncillaryManager.Instance.SelectedSeats = AncillaryManager.Instance.CommittedPurchasedSeats.Clone();

            var selectedSeatss = AncillaryManager.Instance.SelectedSeats.Where(x => x.ArrivalStation == this.ArrivalStation && x.DepartureStation == this.DepartureStation);

            var sellSeatResult = await SeatMapService.Instance.SellSeats(selectedSeatss.ToList());

            if (!sellSeatResult.DidSucceed)
            {
                this._resellSeatsDidSucceed = false;
            }

            return sellSeatResult;
        }

        /// <summary>
        /// Auto-assigns a seat on SegmentKey for the first passenger in the passengers model. With
        /// no passenger key or no SegmentKey it returns success without a call.
        /// </summary>
        private async Task<Result> processSeats()
        {
            var autoAssignSeatResp = new List<string>();
            // The caller's busy state is saved and restored, so the caller's own IsBusy remains
            // set afterwards.
            var wasBusy = IsBusy;

            var paxKey = BookingManager.Instance.PassengersModel?.Passengers?.FirstOrDefault()?.PassengerKey ??
                         string.Empty;

            if (string.IsNullOrEmpty(paxKey) || string.IsNullOrEmpty(SegmentKey))
                return new Result { DidSucceed = true };

            autoAssignSeatResp.Add(this.SegmentKey);
            IsBusy = true;

            var result = await AncillaryManager.Instance.AutoAssignSeatsBySegment(autoAssignSeatResp, paxKey, true);

            IsBusy = wasBusy;

            return result;
        }

        /// <summary>
        /// Collects PRIO SSR keys, each with quantity 1, per passenger on each segment of the
        /// parent journey. Selling in an alteration flow skips passengers who already hold PRIO.
        /// Otherwise a passenger is skipped unless the retrieved purchases hold a non-empty record
        /// for the journey's origin and destination.
        /// </summary>
        private Dictionary<string, int> getPriorityCheckins(bool toSell)
        {
            var prioCheckins = new Dictionary<string, int>();

            foreach (var segment in ParentJourney.Segments.Items)
            {
                int ssrToSellCount = 0;

                foreach (var paxSegment in segment.PassengerSegments)
                {
                    var prioBag = paxSegment.Ssrs.FirstOrDefault(o => o.SsrCode == "PRIO");

                    if ((BookingManager.Instance.Flow == BookingManager.Flows.AlterationNonMmb ||
                        BookingManager.Instance.Flow == BookingManager.Flows.Alteration) && toSell)
                    {
                        if (prioBag != null)
                            continue;
                    }
                    else
                    {
                        var retrievedPrioBag = BookingRetrievalManager.Instance.RetrievedPurchasedSSRS?.FirstOrDefault(o =>
                            o.Market?.Destination == ParentJourney?.Destination &&
                            o.Market?.Origin == ParentJourney?.Origin);

                        if (retrievedPrioBag is null || retrievedPrioBag.Count == 0)
                            continue;
                    }

                    var ssrKeys = AncillaryManager.Instance.GetSegmentSsrKeysByPassenger(
                        paxSegment.PassengerKey, ParentJourney.SellKey
                        , "PRIO", true, 0);

                    // Duplicate keys are added once, so ssrToSellCount counts distinct new keys
                    // for this segment.
                    foreach (var key in ssrKeys)
                    {
                        if (!prioCheckins.ContainsKey(key))
                        {
                            prioCheckins.Add(key, 1);
                            ssrToSellCount++;
                        }
                    }
                }

                // When selling, one segment without enough availability empties the whole result
                // and stops the loop. For example, 3 keys against an Available of 2 yields an
                // empty dictionary.
                if (!checkIfCanSellToAll(segment, GoAncillaryManager.PriorityBaggageCode, ssrToSellCount) && toSell)
                {
                    prioCheckins.Clear();
                    break;
                }
            }

            return prioCheckins;
        }

        /// <summary>
        /// Looks up the segment's availability by sell key and SSR code. A missing entry counts as
        /// not sellable.
        /// </summary>
        private bool checkIfCanSellToAll(Segment currentSegment, string SSRCode, int ssrToSellCount)
        {
            var ssrBySegment = AncillaryManager.Instance?
                .SsrAvailability?.SegmentSsrs?.FirstOrDefault(x => x.SegmentKey == currentSegment.SellKey);

            SsrDetail ssrData = ssrBySegment?.Ssrs?.FirstOrDefault(x => x.SsrCode == SSRCode);

            if (ssrData is null)
                return false;

            return ssrData.Available >= ssrToSellCount;
        }
        #endregion

        #region Priority CheckIns

        /// <summary>
        /// An empty key set is not sent to the service. The sell result decides the outcome only
        /// for the CannotSellSSR error code, which counts as success without a refresh. In every
        /// other case the returned result depends on the booking retrieval.
        /// </summary>
        private async Task<Result> sellPriorityCheckIns()
        {
            var prioCheckins = getPriorityCheckins(toSell: true);

            var res = prioCheckins.Any() ? await SSRService.Instance.SellSsrsByKey(prioCheckins, true, true) : new Result { DidSucceed = false };

            if (res.ErrorCode == "nsk-server:CannotSellSSR")
                return new Result { DidSucceed = true };

            var bookingResult = await BookingService.Instance.RetrieveInStateBooking();

            if (!bookingResult.DidSucceed)
                return new Result { DidSucceed = false };

            GoAncillaryManager.Instance.UpdateAddedPriorityCheckIns(SsrBoughtFrom.CabinUpgrade);

            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Deletes the PRIO keys gathered without the selling rules, skipping the call when there
        /// are none. The delete result does not decide the outcome; the booking retrieval does.
        /// </summary>
        private async Task<Result> unsellpriorityCheckIns()
        {
            var keys = getPriorityCheckins(false).Select(o => o.Key).ToList();

            var res = keys.Any() ? await SSRService.Instance.DeleteSsrs(keys) : new Result { DidSucceed = true };

            var bookingResult = await BookingService.Instance.RetrieveInStateBooking();

            if (!bookingResult.DidSucceed)
                return new Result { DidSucceed = false };

            // Refreshes the priority check-in state as NewBooking, whereas the sell path refreshes
            // it as CabinUpgrade.
            GoAncillaryManager.Instance.UpdateAddedPriorityCheckIns(SsrBoughtFrom.NewBooking);

            return new Result { DidSucceed = true };
        }
        #endregion
    }
}
