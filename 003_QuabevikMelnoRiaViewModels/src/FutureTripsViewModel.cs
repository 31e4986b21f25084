/*
 * Drives a member's future-trips screen. Init loads the member's upcoming bookings into a plain
 * list and an observable collection. Commands and public methods then act on one booking, chosen
 * by record locator: expand or collapse it, pay, manage a journey, or check in. Each action first
 * reloads that booking into the shared BookingRetrievalManager and BookingManager singletons
 * through RetrieveMemberBooking or RetrieveBooking, and only then reads
 * BookingManager.Instance.BookingDetail.CheckInJourneys, so that retrieval must come first. Paying
 * ends with a MessagingCenter message that only moves to the payment page while SubscribeToEvents
 * is in effect. Check-in runs a chain of guards that each show a toast and stop, before a capacity
 * check that either opens the check-in page or sells an SSR through SellBPSSR.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using System.Collections.ObjectModel;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;
using Station = MelnoRia.Services.DllCode.MobileServices.Models.Station;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Leg = MelnoRia.Services.DllCode.MobileViewModels.Models.Leg;
using PassengerSegment = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSegment;

namespace Quabevik.MelnoRia.ViewModels
{
    /// <summary>
    /// View model for the future-trips page. Most actions use the page's Navigation through View
    /// and change process-wide manager singletons, so two actions running at once would overwrite
    /// each other's loaded booking.
    /// </summary>
    public class FutureTripsViewModel : BaseViewModel, IFutureTripsViewModel
    {
        /// <summary>
        /// Null until Init resolves it from DependencyService.
        /// </summary>
        IGoResourceService _goResourceService = null;
        List<PastfutureTrip> _futuretrips;
        /// <summary>
        /// Backing store for futureTripsBookingDtails. It is a public auto-property, so assigning
        /// it directly raises no change notification, unlike assigning through the wrapper
        /// property.
        /// </summary>
        public ObservableCollection<PastFutureTripDetailsData> _objfuturetripsobsvlCollection { get; set; } = new ObservableCollection<PastFutureTripDetailsData>();
        /// <summary>
        /// The collection the page binds to. The payment, check-in and manage methods look bookings
        /// up here by RecordLocator. ExpandCollapse removes items from it and inserts them again.
        /// Init replaces the whole instance through this setter, so the binding is notified.
        /// </summary>
        public ObservableCollection<PastFutureTripDetailsData> futureTripsBookingDtails
        {
            get
            {
                return _objfuturetripsobsvlCollection;
            }
            set
            {
                _objfuturetripsobsvlCollection = value;
                OnPropertyChanged("futureTripsBookingDtails");
            }
        }



        private bool _isInternational;
        private bool _isNullDataVisible;
        List<PastFutureTripDetailsData> _futuretripsBlist;
        List<PastFutureTripDetailsData> _lstfutureTripsCancelledBlist;
        /// <summary>
        /// Plain list of the bookings Init loaded. ExpandCollapse finds the booking and its
        /// position here. Init builds the observable collection from this list, so both hold the
        /// same item references in the same order.
        /// </summary>
        public List<PastFutureTripDetailsData> lstfutureTripsBookingDetails
        {
            get
            {
                return _futuretripsBlist;
            }
            set
            {
                _futuretripsBlist = value;
                OnPropertyChanged("lstfutureTripsBookingDetails");
            }
        }


        /// <summary>
        /// Page whose Navigation every push in this class uses, including the payment subscription
        /// handler.
        /// </summary>
        public virtual IFutureTripsPage View { get; set; }
        public PastFutureTripDetailsData _optionOfBookingDetils;
        public PastFutureTripDetailsData OptionOfBookingdetails
        {
            get
            {
                return _optionOfBookingDetils;
            }
            set
            {
                _optionOfBookingDetils = value;
                OnPropertyChanged("OptionOfBookingdetails");
            }
        }

        private bool _isVisible = true;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        public bool IsInternational
        {
            get
            {
                return _isInternational;
            }
            set
            {
                _isInternational = value;
                OnPropertyChanged("IsInternational");
            }
        }
        /// <summary>
        /// Init sets this to false when trips were loaded.
        /// </summary>
        public bool IsNullDataVisible
        {
            get
            {
                return _isNullDataVisible;
            }
            set => SetObservableProperty(ref _isNullDataVisible, value);
        }

        private bool _isDataAvaiable;
        public bool IsDataAvaiable
        {
            get
            {
                return _isDataAvaiable;
            }
            set => SetObservableProperty(ref _isDataAvaiable, value);
        }
        private bool _hasTrips;
        /// <summary>
        /// Init sets either HasTrips or NotHasTrips to true on each run, never both. It never sets
        /// either one back to false.
        /// </summary>
        public bool HasTrips
        {
            get
            {
                return _hasTrips;
            }
            set => SetObservableProperty(ref _hasTrips, value);

        }
        private bool _nothasTrips;
        public bool NotHasTrips
        {
            get
            {
                return _nothasTrips;
            }

            set => SetObservableProperty(ref _nothasTrips, value);
        }

        public ICommand ExpandCollapseCommand { get; private set; }
        public ICommand OutBoundManageCommand { get; private set; }
        public ICommand OutBoundCheckinCommand { get; private set; }
        public ICommand ReturnCheckinCommand { get; private set; }
        public ICommand ReturnManageCommand { get; private set; }
        public ICommand ProceedToPayCommand { get; private set; }

        /// <summary>
        /// Wires four commands to async methods. The expand command receives a record locator
        /// string, the outbound manage and check-in commands receive SubjourneysDetails, and the
        /// pay command receives a PastFutureTripDetailsData. Each target method catches and logs
        /// its own exceptions.
        /// </summary>
        public FutureTripsViewModel() : base(false, false)
        {
            ExpandCollapseCommand = new Xamarin.Forms.Command<string>(async (obj) => await ExpandCollapse(obj));
            OutBoundManageCommand = new Xamarin.Forms.Command<SubjourneysDetails>(async (obj) => await manageOutboundJourney(obj));
            OutBoundCheckinCommand = new Xamarin.Forms.Command<SubjourneysDetails>(async (obj) => await checkinOutboundJourney(obj));
            ProceedToPayCommand = new Xamarin.Forms.Command<PastFutureTripDetailsData>(async (obj) => await GoPay(obj));

        }
        /// <summary>
        /// Registers the handler for the "NavigateTo_Payment" message that GoPay sends. The handler
        /// navigates with View.Navigation, so View must already be set when the message arrives.
        /// Call UnSubscribeToEvents to remove it.
        /// </summary>
        public void SubscribeToEvents(INavigation navigation)
        {
            MessagingCenter.Subscribe<FutureTripsViewModel>(this, "NavigateTo_Payment", async (vm) =>
            {
                // NewInstance gives each navigation its own payment page instead of a shared one.
                IPaymentPage _paymentPage = DependencyService.Get<IPaymentPage>(DependencyFetchTarget.NewInstance);
                await View.Navigation.PushSingleAsync((ContentPage)_paymentPage, animated: false);


            });

        }

        /// <summary>
        /// After this, GoPay still sends its message, but this view model no longer navigates to
        /// payment.
        /// </summary>
        public void UnSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<FutureTripsViewModel>(this, "NavigateTo_Payment");
        }
        /// <summary>
        /// Acts only when PaymentStatus is 2 or 4; any other value skips straight to clearing
        /// IsBusy. Order of steps: reload the booking in the Manage flow, load payment data and the
        /// in-state booking, switch the flow to Booking, then send the navigation message. Any
        /// exception is logged, and IsBusy is cleared on every path.
        /// </summary>
        public async Task GoPay(PastFutureTripDetailsData tripDetails)
        {
            try
            {
                if (tripDetails.PaymentStatus == 2 || tripDetails.PaymentStatus == 4)
                {

                    IsBusy = true;
                    await RetrieveBooking(tripDetails);

                    // Not awaited, so it runs alongside the awaited calls that follow and may
                    // still be running when the navigation message is sent.
                    PaymentService.Instance.RetrievePaymentMethods();

                    await BookingService.Instance.RetrieveInStateBooking();
                    await UserManagerService.Instance.GetStoredPayments();
                    // The flow is set to Booking after RetrieveBooking has set it to
                    // Manage. The payment page therefore sees the booking flow.
                    BookingManager.Instance.Flow = BookingManager.Flows.Booking;

                    // Sent on the main thread. The navigation itself happens in the handler
                    // registered by SubscribeToEvents.
                    MessagingCenterWrapper.SendOnMainThread<FutureTripsViewModel>(this, "NavigateTo_Payment");
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Loads one booking into the managers. It differs from RetrieveMemberBooking in three
        /// ways: it also sets the origin and destination stations, it fetches the price summary,
        /// and it returns nothing. Failures inside are only logged, so GoPay continues even if
        /// retrieval did not work.
        /// </summary>
        public async Task RetrieveBooking(PastFutureTripDetailsData tripDetailsData)
        {

            try
            {
                PastFutureTripDetailsData objpastFutureTripDetailsData = futureTripsBookingDtails.Where(i => i.RecordLocator == tripDetailsData.RecordLocator).FirstOrDefault();
                // Both managers are cleared before new values are set, so data from a previously
                // loaded booking does not mix with this one. The Manage flow set here is what
                // GoPay later overrides.
                BookingRetrievalManager.Instance.Clear();
                BookingManager.Instance.Clear();
                BookingManager.Instance.Flow = BookingManager.Flows.Manage;

                BookingRetrievalManager.Instance.ClearRetrievedProperties();
                BookingRetrievalManager.Instance.ReservationNumber = tripDetailsData.RecordLocator;
                // Stations are matched by IATACode against FromCity and ToCity. FirstOrDefault
                // leaves the station null when no code matches.
                BookingManager.Instance.Booking.SelectedOriginStation = ResourcesManager.Instance.Stations.Where<Station>((Station x) => x.IATACode.Equals(tripDetailsData.FromCity)).FirstOrDefault<Station>();
                BookingManager.Instance.Booking.SelectedDestinationStation = ResourcesManager.Instance.Stations.Where<Station>((Station x) => x.IATACode.Equals(tripDetailsData.ToCity)).FirstOrDefault<Station>();
                // Names come from the first member booking with the same record locator. The
                // contact's name is preferred, then the first passenger's. With no matching
                // booking, FirstName and LastName are not set here.
                foreach (BookingDetail bookingDetail in UserManager.Instance.Bookings.BookingData)
                {
                    if (bookingDetail.RecordLocator == tripDetailsData.RecordLocator)
                    {
                        BookingRetrievalManager.Instance.FirstName = bookingDetail.BookingContact?.FirstName ?? bookingDetail.Passengers?.FirstOrDefault<MemberBookingPax>()?.FirstName;
                        BookingRetrievalManager.Instance.LastName = bookingDetail.BookingContact?.LastName ?? bookingDetail.Passengers?.FirstOrDefault<MemberBookingPax>()?.LastName;
                        break;
                    }
                }
                // Neither result is checked: the price summary is requested even if the booking
                // retrieval fails.
                await BookingService.Instance.RetrieveOutStateBooking();
                await BookingService.Instance.RetrievePriceSummary();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }


        }

        /// <summary>
        /// Opens the manage hub for one outbound sub-journey. Steps: reload the booking, find the
        /// CheckInJourney with the same departure station, arrival station and departure date, and
        /// store its index with ManageWholeBooking false. Then warn about airline cancellations,
        /// fetch SSRs and cabin upgrade availability, and push the hub page.
        /// </summary>
        public async Task manageOutboundJourney(SubjourneysDetails journeytomanage)
        {
            try
            {
                var outBoundBookingtoManage = await RetrieveMemberBooking(journeytomanage.RecordLocator);
                if (outBoundBookingtoManage.DidSucceed)
                {
                    // FirstOrDefault yields null when no journey matches. The next line then
                    // throws on outBoundJourney.Journey, and the catch below logs it and clears
                    // IsBusy.
                    CheckInJourney outBoundJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.Where(e => ((Journey)e).DepartureStation == journeytomanage.FromCity && ((Journey)e).ArrivalStation == journeytomanage.ToCity && ((Journey)e).DepartureDate == journeytomanage.ScheduledDepature).FirstOrDefault();
                    // The index is found by SellKey. If several journeys share a SellKey,
                    // FindIndex returns the first of them.
                    int index = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex(j => j.Journey.SellKey == outBoundJourney.Journey.SellKey);
                    BookingManager.Instance.ManageBookingJourneyIndex = index;
                    BookingManager.Instance.ManageWholeBooking = false;
                    BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                    IGoSsrService _serviceSSR = DependencyService.Get<IGoSsrService>();
                    IsBusy = true;

                    // True when any leg of any journey in the booking has status CancelByAirline.
                    // Null links along the chain count as false. The toasts in this block are
                    // warnings only: the SSR fetch and hub navigation below still run.
                    if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(jou => jou.Journey.Segments?.Items.Any(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.CancelByAirline) ?? false) ?? false) ?? false)
                    {
                        // total counts all segments across all journeys. count counts the segments
                        // with at least one cancelled leg. Both fall back to -1 when BookingDetail
                        // or CheckInJourneys is null. Example: journeys with 1 and 2 segments give
                        // a total of 3. If all 3 segments are cancelled, the general toast shows;
                        // if only 1 is, the per-flight toast shows.
                        var total = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(x => x.Journey?.Segments?.Items).Count() ?? -1;
                        var count = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(x => x.Journey?.Segments?.Items)?.Count(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.CancelByAirline) ?? false) ?? -1;

                        if (total != -1 && count != -1)
                        {
                            // Every segment is cancelled, so one general message is shown with no
                            // flight details.
                            if (total == count)
                            {
                                ToastManager.Instance.ShowToast(new Toast() { Title = GoHelper.GetResourceString("Error"), Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", Type = ToastNotificationType.Warning, Duration = 5 });
                            }
                            else
                            {
                                // Segments are walked in journey order. Only the first cancelled
                                // leg found gets a toast, and isToastShown then breaks the outer
                                // loop, so at most one toast is shown.
                                var journeys = BookingManager.Instance.BookingDetail?.CheckInJourneys?.SelectMany(jou => jou.Journey?.Segments?.Items);

                                if (journeys != null)
                                {
                                    bool isToastShown = false;
                                    foreach (Segment seg in journeys)
                                    {
                                        var flights = seg?.LegItems?.Items;
                                        if (flights != null)
                                        {
                                            foreach (Leg flight in flights)
                                            {
                                                if (flight != null && flight?.LegInfo?.Status == LegStatus.CancelByAirline)
                                                {
                                                    // A fixed designator string is used when
                                                    // FlightDesignators is null. A station whose lookup
                                                    // fails shows as an empty name, giving a sector such
                                                    // as "-B".
                                                    var flightDesignators = flight?.FlightDesignators ?? "G8";
                                                    var fromCity = GoHelper.FetchStationData(flight.Origin)?.DisplayName ?? "";
                                                    var toCity = GoHelper.FetchStationData(flight.Destination)?.DisplayName ?? "";

                                                    var message = string.Format("Your flight {0} , sector {1}-{2} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", flightDesignators, fromCity, toCity);

                                                    ToastManager.Instance.ShowToast(new Toast() { Title = GoHelper.GetResourceString("Error"), Description = message, Type = ToastNotificationType.Warning, Duration = 5 });
                                                    isToastShown = true;
                                                    break;
                                                }
                                            }
                                            if (isToastShown)
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // If the SSR fetch fails, only IsBusy is cleared: no toast is shown here and
                    // the page stays where it is.
                    var result = await _serviceSSR.FetchAllSSRS();
                    if (result.DidSucceed)
                    {
                        // Awaited before navigation, but its result is not checked.
                        await CabinUpgradeService.Instance.FetchCabinUpgradeAvailability();
                        IsBusy = false;
                        IHubPage _hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                        await View.Navigation.PushAsync((ContentPage)_hubPage);
                    }
                    else
                    {
                        IsBusy = false;
                    }
                }


            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reloads the booking for the record locator, then takes the first CheckInJourney. For
        /// every journey with the same SellKey, it opens CheckInDetailsPage when CanCheckIn is true
        /// and otherwise shows the no-check-in toast.
        /// </summary>
        public async Task paymentOutboundJourney(string RecordLocator)
        {
            IsBusy = true;
            try
            {
                // An unknown record locator gives null here, and the next line throws. The
                // exception is logged and IsBusy is cleared.
                var _currFutureBooking = futureTripsBookingDtails.Where(i => i.RecordLocator == RecordLocator).FirstOrDefault();
                var _futureBooking = await RetrieveMemberBooking(_currFutureBooking.RecordLocator);
                if (_futureBooking.DidSucceed)
                {
                    CheckInManager.Instance.Clear();
                    CheckInJourney outBoundJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault();
                    // Every journey is compared with the first journey's SellKey. Usually only the
                    // first matches, but journeys sharing that key would each push a page.
                    foreach (var currentJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (currentJourney.Journey.SellKey == outBoundJourney.Journey.SellKey)
                        {
                            if (currentJourney.CanCheckIn)
                            {
                                await View.Navigation.PushAsync(new CheckInDetailsPage(currentJourney.Journey));
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast() { Title = AppResources.Error, Description = AppResources.NoAvailableCheckInJourney });
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Check-in for one outbound sub-journey. After reloading, each journey sharing the
        /// selected journey's SellKey passes through ordered guards: check-in open, airline
        /// cancellation, dummy flight, schedule change, charter, restricted sector, then passenger
        /// capacity. The first guard that fails shows its toast and continues to the next journey,
        /// so only a journey that passes them all reaches navigation or the SSR sale.
        /// </summary>
        public async Task checkinOutboundJourney(SubjourneysDetails MCjourney)
        {
            IsBusy = true;
            try
            {
                var OutBoundBookingtoCheckin = await RetrieveMemberBooking(MCjourney.RecordLocator);
                if (OutBoundBookingtoCheckin.DidSucceed)
                {
                    CheckInManager.Instance.Clear();
                    // Matched by departure station, arrival station and departure date. A null
                    // match makes the SellKey comparison below throw, and the catch logs it.
                    CheckInJourney outBoundJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.Where(e => ((Journey)e).DepartureStation == MCjourney.FromCity && ((Journey)e).ArrivalStation == MCjourney.ToCity && ((Journey)e).DepartureDate == MCjourney.ScheduledDepature).FirstOrDefault();

                    foreach (var currentJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (currentJourney.Journey.SellKey == outBoundJourney.Journey.SellKey)
                        {
                            // Both conditions must hold. The core status is computed for
                            // outBoundJourney, which has the same SellKey as currentJourney.
                            if (currentJourney.CanCheckIn && GoCheckInManager.GoInstance.DetermineCoreCheckInStatus(outBoundJourney) == CoreCheckInStatus.Open)
                            {
                                // The same cancelled-leg test as the manage flow, limited to
                                // journeys with the selected SellKey. Here it blocks check-in:
                                // every path out of this block ends in continue.
                                if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Where(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey).Any(jou => jou.Journey.Segments?.Items.Any(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.CancelByAirline) ?? false) ?? false) ?? false)
                                {
                                    // Both counts cover only the segments of the first journey
                                    // with the matching SellKey. Example: 2 segments with a
                                    // cancelled leg in one gives total 2 and count 1, so the
                                    // per-flight toast names that leg.
                                    var total = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey)?.Journey?.Segments?.Items?.Count ?? -1;
                                    var count = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey)?.Journey?.Segments?.Items?.Count(seg => seg?.LegItems?.Items?.Any(leg => leg?.LegInfo?.Status == LegStatus.CancelByAirline) ?? false) ?? -1;

                                    // -1 means the journey or its segments could not be read, so
                                    // this journey is skipped with no message.
                                    if (total == -1 || count == -1)
                                        continue;

                                    // All segments cancelled gives the general message, as in the
                                    // manage flow.
                                    if (total == count)
                                    {
                                        ToastManager.Instance.ShowToast(new Toast() { Title = GoHelper.GetResourceString("Error"), Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", Type = ToastNotificationType.Warning, Duration = 5 });
                                        continue;
                                    }

                                    var segments = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey)?.Journey?.Segments?.Items;

                                    if (segments != null)
                                    {
                                        bool isToastShown = false;
                                        foreach (Segment seg in segments)
                                        {
                                            var flights = seg?.LegItems?.Items;
                                            if (flights != null)
                                            {
                                                foreach (Leg flight in flights)
                                                {
                                                    if (flight != null && flight?.LegInfo?.Status == LegStatus.CancelByAirline)
                                                    {
                                                        var flightDesignators = flight?.FlightDesignators ?? "G8";
                                                        var fromCity = GoHelper.FetchStationData(flight.Origin)?.DisplayName ?? "";
                                                        var toCity = GoHelper.FetchStationData(flight.Destination)?.DisplayName ?? "";

                                                        var message = string.Format("Your flight {0} , sector {1}-{2} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", flightDesignators, fromCity, toCity);

                                                        ToastManager.Instance.ShowToast(new Toast() { Title = GoHelper.GetResourceString("Error"), Description = message, Type = ToastNotificationType.Warning, Duration = 5 });
                                                        isToastShown = true;
                                                        break;
                                                    }
                                                }
                                                if (isToastShown)
                                                    break;
                                            }
                                        }
                                    }
                                    continue;
                                }

                                // When FindDummyFlight reports true for the matching journey, the
                                // same cancellation message is shown and check-in stops.
                                if (GoHelper.FindDummyFlight(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey)?.Journey))
                                {
                                    ToastManager.Instance.ShowToast(new Toast() { Title = GoHelper.GetResourceString("Error"), Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.", Type = ToastNotificationType.Warning, Duration = 5 });

                                    continue;
                                }

                                // Any leg with status ChangedByAirlineSchedule in the matching
                                // journey blocks check-in with a call-centre message.
                                if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Where(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey).Any(jou => jou.Journey.Segments?.Items.Any(seg => seg?.LegItems?.Items?.Any(leg => leg.LegInfo.Status == LegStatus.ChangedByAirlineSchedule) ?? false) ?? false) ?? false)
                                {
                                    ToastManager.Instance.ShowToast(new Toast() { Title = AppResources.Error, Description = "There is a change in your flight status. Kindly contact the Call centre for further updates.", Type = ToastNotificationType.Warning, Duration = 5 });

                                    continue;
                                }

                                // Charter flights are tested with the CheckIn flow. The toast has
                                // Success type but still ends check-in for this journey.
                                if (GoHelper.FindCharterFlight(BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault(jou => jou.Journey.SellKey == outBoundJourney.Journey.SellKey)?.Journey, BookingManager.Flows.CheckIn))
                                {
                                    ToastManager.Instance.ShowToast(new Toast() { Title = "Alert", Description = "Web/Mobile Check-in is exempted on this PNR. Kindly contact airport staff or visit the airport check-in counter.", Type = ToastNotificationType.Success, Duration = 5 });

                                    continue;
                                }

                                // The restricted-sector test reads the origin and destination of
                                // the booking's first CheckInJourney, not of currentJourney.
                                string journeyOrigin = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Origin;
                                string journeyDestination = BookingManager.Instance.BookingDetail?.CheckInJourneys?.FirstOrDefault()?.Journey?.Destination;

                                if (GoHelper.IsCheckinRestrictedSectors(journeyOrigin, journeyDestination))
                                {
                                    ToastManager.Instance.ShowToast(new Toast() { Title = "Check-in Not Allowed", Description = "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in." });

                                    continue;
                                }

                                // Builds one count request per segment and asks the resource
                                // service for check-in counts. If the call fails, or its result is
                                // not a Result, nothing further happens for this journey: no toast
                                // and no navigation.
                                var filteredPayload = CheckinCountpayload(currentJourney.Journey);
                                if (await DependencyService.Get<IGoResourceService>().GetCheckinPassengerCount(filteredPayload) is Result result1 && result1.DidSucceed)
                                {
                                    // MaxCount falls back to 176 when the count data or
                                    // MaxSeatCount is missing. legCurrentCount is the number of
                                    // passenger segments on the journey's first segment.
                                    // segmentMaxCount is the largest SegCount entry, or null.
                                    var MaxCount = GoResourceManager.GoInstance?.PaxCheckInCount?.MaxSeatCount ?? 176;
                                    var legCurrentCount = currentJourney.Journey?.Segments?.Items?.FirstOrDefault()?.PassengerSegments?.Count() ?? 0;
                                    var segmentMaxCount = GoResourceManager.GoInstance.PaxCheckInCount?.SegCount?.Max();
                                    // Comparing a null int with <= gives false, so missing
                                    // SegCount takes the else branch. Example: MaxCount 180 and 4
                                    // passengers leave 176; a largest count of 170 opens check-in,
                                    // while 178 goes to SellBPSSR.
                                    if (segmentMaxCount <= (MaxCount - legCurrentCount))
                                    {
                                        IsBusy = false;
                                        await View.Navigation.PushAsync(new CheckInDetailsPage(currentJourney.Journey));
                                    }
                                    else
                                    {
                                        // Over capacity, a boarding-pass SSR is sold and
                                        // committed. The airport-counter toast appears only when
                                        // that succeeds; a failure shows nothing.
                                        var response = await SellBPSSR(currentJourney.Journey);
                                        if (response?.DidSucceed ?? false)
                                        {
                                            IsBusy = false;
                                            ToastManager.Instance.ShowToast(new Toast { Title = "Check-in Not Allowed", Description = "For check-in, kindly visit the airport counter 03 hours prior to departure." });
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Shown when CanCheckIn is false or the core check-in status is
                                // not Open.
                                ToastManager.Instance.ShowToast(new Toast() { Title = AppResources.Error, Description = AppResources.NoAvailableCheckInJourney });
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
            }
            // Cleared here as well, since the guard branches that continue never clear it
            // themselves.
            IsBusy = false;
        }
        /// <summary>
        /// Check-in for the return leg, taken as the booking's last CheckInJourney. Only the "HKT"
        /// test and CanCheckIn are applied here, none of the other guards used in
        /// checkinOutboundJourney.
        /// </summary>
        public async Task returnCheckinJourney(string RecordLocator)
        {
            try
            {
                IsBusy = true;
                var _currFutureBooking = futureTripsBookingDtails.Where(i => i.RecordLocator == RecordLocator).FirstOrDefault();
                var _futureBooking = await RetrieveMemberBooking(_currFutureBooking.RecordLocator);
                if (_futureBooking.DidSucceed)
                {
                    CheckInManager.Instance.Clear();
                    CheckInJourney returnJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.LastOrDefault();

                    foreach (var currentJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (currentJourney.Journey.SellKey == returnJourney.Journey.SellKey)
                        {

                            // Tested before CanCheckIn, so a journey with "HKT" as origin or
                            // destination always gets this toast and never opens the check-in
                            // page.
                            if (currentJourney.Journey.Destination == "HKT" || currentJourney.Journey.Origin == "HKT")
                            {
                                ToastManager.Instance.ShowToast(new Toast { Title = "Check-in Not Allowed", Description = "Web Check-in is not available for flights to and from Phuket. Please proceed to our check-in counter at the airport for document verification." });
                            }
                            else if (currentJourney.CanCheckIn)
                            {
                                await View.Navigation.PushAsync(new CheckInDetailsPage(currentJourney.Journey));
                            }
                            else
                            {
                                ToastManager.Instance.ShowToast(new Toast() { Title = AppResources.Error, Description = AppResources.NoAvailableCheckInJourney });
                            }

                        }
                    }


                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;

            }
        }

        /// <summary>
        /// Manage flow for the return leg, the booking's last CheckInJourney. It works like
        /// manageOutboundJourney but without the cancellation toasts or the cabin upgrade fetch.
        /// </summary>
        public async Task returnManageJourney(string RecordLocator)
        {
            try
            {
                var _currFutureBooking = futureTripsBookingDtails.Where(i => i.RecordLocator == RecordLocator).FirstOrDefault();
                var _futureBooking = await RetrieveMemberBooking(_currFutureBooking.RecordLocator);
                if (_futureBooking.DidSucceed)
                {
                    var _returnJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.LastOrDefault();
                    // Normally the last index. If an earlier journey shares the last journey's
                    // SellKey, FindIndex returns that earlier index instead.
                    int index = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex(j => j.Journey.SellKey == _returnJourney.Journey.SellKey);
                    BookingManager.Instance.ManageBookingJourneyIndex = index;
                    BookingManager.Instance.ManageWholeBooking = false;
                    BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                    IGoSsrService _serviceSSR = DependencyService.Get<IGoSsrService>();
                    // Set again because RetrieveMemberBooking clears IsBusy before returning.
                    IsBusy = true;
                    var result = await _serviceSSR.FetchAllSSRS();
                    if (result.DidSucceed)
                    {
                        IsBusy = false;
                        IHubPage _hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                        await View.Navigation.PushAsync((ContentPage)_hubPage);
                    }
                    IsBusy = false;
                }


            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;

            }

        }

        /// <summary>
        /// Shared loader for the manage and check-in paths. It clears both managers, sets the
        /// Manage flow, sets the reservation number and names, then retrieves the booking, showing
        /// a standard error toast on failure. It has no try block, so exceptions reach the callers'
        /// catch blocks. IsBusy is false on return.
        /// </summary>
        public virtual async Task<Result> RetrieveMemberBooking(string reservationNumber)
        {

            IsBusy = true;
            BookingRetrievalManager.Instance.Clear();
            BookingManager.Instance.Clear();
            BookingManager.Instance.Flow = BookingManager.Flows.Manage;

            BookingRetrievalManager.Instance.ClearRetrievedProperties();
            BookingRetrievalManager.Instance.ReservationNumber = reservationNumber;
            // Names are found the same way as in RetrieveBooking: contact first, then first
            // passenger, from the first booking that matches.
            foreach (var bookingDetail in UserManager.Instance.Bookings.BookingData)
            {
                if (bookingDetail.RecordLocator == reservationNumber)
                {
                    BookingRetrievalManager.Instance.FirstName = bookingDetail.BookingContact?.FirstName ?? bookingDetail.Passengers?.FirstOrDefault()?.FirstName;
                    BookingRetrievalManager.Instance.LastName = bookingDetail.BookingContact?.LastName ?? bookingDetail.Passengers?.FirstOrDefault()?.LastName;
                    break;
                }

            }

            Result result = await BookingService.Instance.RetrieveOutStateBooking();
            if (!result.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
            IsBusy = false;

            return result;
        }
        /// <summary>
        /// Toggles one booking's collapsed state and copies isRoundTrip into IsRoundTripCollapse.
        /// Removing the item and inserting it again makes the ObservableCollection raise change
        /// events, so the bound list re-renders that row. A null locator does nothing; an unknown
        /// one throws on the null item, and the exception is logged.
        /// </summary>
        public async Task ExpandCollapse(string RecordLocator)
        {
            IsBusy = true;
            try
            {
                if (RecordLocator != null)
                {
                    var _collapsebooking = lstfutureTripsBookingDetails.Where(i => i.RecordLocator == RecordLocator).FirstOrDefault();
                    _collapsebooking.IsCollapse = !_collapsebooking.IsCollapse;
                    _collapsebooking.IsRoundTripCollapse = _collapsebooking.isRoundTrip;
                    // Init builds the observable collection from this list, so the list index is
                    // also the item's position in the collection. Reinserting at that index keeps
                    // the order.
                    int index = lstfutureTripsBookingDetails.IndexOf(_collapsebooking);
                    futureTripsBookingDtails.Remove(_collapsebooking);
                    futureTripsBookingDtails.Insert(index, _collapsebooking);
                    // The arrow image follows the new state: up when collapsed, down otherwise.
                    if (_collapsebooking.IsCollapse)
                    {
                        _collapsebooking.ImgArrow = "arrowup.png";
                    }
                    else
                    {
                        _collapsebooking.ImgArrow = "arrowdn.png";
                    }
                }
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }

            IsBusy = false;
        }
        /// <summary>
        /// async void, so callers cannot await it or see its exceptions; everything is caught
        /// inside. Trips count as loaded only when the response is non-null, isSuccess is true and
        /// data holds at least one entry.
        /// </summary>
        public override async void Init()
        {

            try
            {
                IsBusy = true;

                _goResourceService = DependencyService.Get<IGoResourceService>();
                var resp = await _goResourceService.GetFutureTripDetailsData(UserManager.Instance.Profile.User.Username, "www");
                if ((resp != null) && (resp?.isSuccess == true) && (resp != null) && (resp.data.Count != 0))
                {

                    // The list is set first because the observable collection is built from it,
                    // and ExpandCollapse depends on both sharing one order.
                    lstfutureTripsBookingDetails = resp.data.ToList<PastFutureTripDetailsData>();
                    futureTripsBookingDtails = new ObservableCollection<PastFutureTripDetailsData>(lstfutureTripsBookingDetails);
                    IsNullDataVisible = false;
                    IsDataAvaiable = false;
                    HasTrips = true;
                }
                else
                {
                    // A failed response and an empty one both end here with the same message.
                    ToastManager.Instance.ShowToast(new Toast() { Type = ToastNotificationType.Info, Title = "Information", Description = "Currently you dont have future trips" });
                    NotHasTrips = true;
                }
                IsBusy = false;

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
                // Any exception, including one from the service call, shows this connection
                // message.
                ToastManager.Instance.ShowToast(new Toast() { Type = ToastNotificationType.Info, Title = "Information", Description = "There is some problem with connecting to server please  try again later " });

            }
        }

        /// <summary>
        /// Builds one count request per segment of the journey: stations and departure time come
        /// from the segment, carrier and flight number from its first leg (null when it has none).
        /// Example: a two-segment journey gives two requests. No segments, null Items (where
        /// foreach throws) or any exception all return a new empty list.
        /// </summary>
        public List<GetPassengerCheckinCountRequest> CheckinCountpayload(Journey journey)
        {
            try
            {
                List<GetPassengerCheckinCountRequest> filteredPayload = new List<GetPassengerCheckinCountRequest>();
                foreach (Segment legin in journey.Segments?.Items)
                {
                    var flightNumber = legin?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.FlightNumber;

                    var carrierCode = legin?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.CarrierCode;



                    filteredPayload.Add(new GetPassengerCheckinCountRequest()
                    {
                        DepartureStation = legin.DepartureStation,
                        ArrivalStation = legin.ArrivalStation,
                        DepartureDate = legin.DepartureTime,
                        CarrierCode = carrierCode,
                        FlightNumber = flightNumber,

                    });
                }

                if (filteredPayload?.Count > 0)
                {
                    return filteredPayload;
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);


            }
            return new List<GetPassengerCheckinCountRequest>();
        }


        /// <summary>
        /// Sells the boarding-pass SSR to passengers on this journey who lack one. It fetches all
        /// SSRs, collects eligible passenger keys, looks up that SSR's availability for those keys
        /// on this journey, sells it, and commits the booking. The result is true when the commit
        /// succeeds or no passenger needs the SSR.
        /// </summary>
        public async Task<Result> SellBPSSR(Journey journey)
        {
            try
            {
                Result ssrResult = await GoSsrService.GoInstance.FetchAllSSRS();

                if (ssrResult.DidSucceed)
                {
                    List<string> passengerList = new List<string>();


                    foreach (Segment bookingSegment in journey?.Segments?.Items)
                    {
                        foreach (PassengerSegment passengerSegment in bookingSegment.PassengerSegments)
                        {
                            // Passengers already checked in are skipped.
                            if (passengerSegment != null && passengerSegment.LiftStatus == LiftStatus.CheckedIn)
                                continue;

                            // Passengers already holding the BP05 or BP02 code are left out.
                            bool hasBP02BP05 = passengerSegment != null && passengerSegment.Ssrs.Any(x => x.SsrCode == GoHelper.BP05SSRCode || x.SsrCode == GoHelper.BP02SSRCode);

                            if (!hasBP02BP05 && GoHelper.CheckNullString(passengerSegment?.PassengerKey, false))
                            {
                                // A passenger on several segments is added once per segment. The
                                // key match below uses Any, so repeated keys do not add extra
                                // availability entries.
                                passengerList.Add(passengerSegment.PassengerKey);
                            }
                        }
                    }



                    if (passengerList != null && passengerList.Count > 0)
                    {

                        string journeyKey = journey.SellKey;
                        SsrAvailability ssrAvailability = AncillaryManager.Instance.SsrAvailability;

                        // Keeps availability only where JourneyKey equals the journey's SellKey,
                        // the SSR code is BPSSRCode, and the passenger key is in the list.
                        // Example: 3 passengers, 1 checked in and 1 holding BP02, leave one key,
                        // so at most that passenger's SSR key is sold.
                        List<PassengerSsrAvailability> passengerSsrAvaialble = ssrAvailability?.JourneySsrs?.Where(x => journeyKey == x.JourneyKey)
                        .SelectMany(ssr => ssr.Ssrs.Where(x => x.SsrCode == GoHelper.BPSSRCode)
                                                .SelectMany(z => z.PassengersAvailability.Where(x => passengerList.Any(key => key == x.Key)).Select(P => P.Value))).ToList();

                        if (passengerSsrAvaialble != null && passengerSsrAvaialble.Any())
                        {
                            IGoSsrService ssrService = DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance);

                            // A new SSR service instance sells the keys in the currency taken from
                            // BookingManager.Instance.PaymentFee.
                            Result BPSSellResult = await ssrService.SellBookingSsrs(passengerSsrAvaialble.Select(x => x.SsrKey)?.ToList(), BookingManager.Instance.PaymentFee.CurrencyCode);

                            if (BPSSellResult != null && BPSSellResult.DidSucceed)
                            {
                                // The sale is committed only after it succeeds; only a successful
                                // commit returns true from this branch.
                                Result resultCommit = await BookingService.Instance.CommitBooking();


                                if (resultCommit != null && resultCommit.DidSucceed)
                                {
                                    return new Result() { DidSucceed = true };
                                }
                            }
                        }

                    }
                    else
                    {
                        // No passenger needs the SSR, so success is returned without selling
                        // anything.
                        return new Result() { DidSucceed = true };
                    }
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

            }

            // Reached when the SSR fetch fails, availability is empty, the sale or commit fails,
            // or an exception was logged.
            return new Result() { DidSucceed = false };

        }
    }
}
