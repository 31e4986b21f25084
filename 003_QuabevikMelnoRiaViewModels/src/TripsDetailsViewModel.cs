/*
 * Backs a trip details screen for one booking: it shows outbound and return flight durations and
 * opens manage, check-in and change-booking flows. Trip data comes from the shared
 * GoResourceManager.GoInstance.TripsDetailsData, and Init copies it into TripsDetailsData. Each
 * command first reloads the booking through RetrieveMemberBooking, which fills the shared
 * BookingManager, and then reads that booking's CheckInJourneys to pick a journey and push the
 * next page. The change-booking option depends on past-booking-change settings, which
 * GetChangeBookingSetting fetches once and caches on GoInstance, and on whether any leg of the
 * booking is already checked in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Resources;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.Views.Pages;
using static MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager;
using AppResources = MelnoRia.Services.DllCode.ViewAbstractions.AppResources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels
{
    

    public class TripsDetailsViewModel : BaseViewModel, ITripsDetailsViewModel
    {
        /// <summary>
        /// Used only by GetChangeBookingSetting to fetch the past-booking-change settings.
        /// </summary>
        private IGoResourceService _goResourceService;
        private TripsDetailsModel _tripsDetailsdata;
        private bool _isTwoWay;
        private bool _isListViewVisible;
        /// <summary>
        /// Supplies the title, message and button texts for the change-booking alert.
        /// </summary>
        private IResources _goResources;
        public TripsDetailsModel TripsDetailsData
        {
            get => _tripsDetailsdata;
            // Raises the change notification by hand because this setter does not go through
            // SetObservableProperty.
            set { _tripsDetailsdata = value; OnPropertyChanged("TripsDetailsData"); }
        }
        public ICommand OutBoundCheckinCommand { get; private set; }
        public ICommand OutBoundManageCommand { get; private set; }
        public ICommand ReturnCheckinCommand { get; private set; }
        public ICommand ReturnManageCommand { get; private set; }
        /// <summary>
        /// Set by Init, and true only when the trip data has a non-empty returnorigin.
        /// </summary>
        public bool IsTwoWay { get => _isTwoWay; set => SetObservableProperty(ref _isTwoWay, value); }
        public bool IsListViewVisible { get => _isListViewVisible; set => SetObservableProperty(ref _isListViewVisible, value); }

        public virtual ITripsDetails View { get; set; }
        /// <summary>
        /// Arrival minus departure of the outbound flight, read from the shared instance rather
        /// than from the TripsDetailsData property.
        /// </summary>
        public TimeSpan OutboundDurationTime => GoResourceManager.GoInstance.TripsDetailsData.FlightOutboundArrivalDate - GoResourceManager.GoInstance.TripsDetailsData.FlightOutboundDepartureDate;
        /// <summary>
        /// Uses only the Hours and Minutes components, so departure 08:15 and arrival 10:45 gives
        /// "2h 30m". Whole days are not shown, so a 26-hour span prints as "2h 0m".
        /// </summary>
        public string OutboundDuration => $"{OutboundDurationTime.Hours}h {OutboundDurationTime.Minutes}m";

        public TimeSpan ReturnDurationTime 
        { 
            get 
            {
                // The return dates are used only when returnorigin is non-null, so a one-way trip
                // yields a zero span.
                if(GoResourceManager.GoInstance.TripsDetailsData.returnorigin != null)
                {
                    return GoResourceManager.GoInstance.TripsDetailsData.FlightReturnArrivalDate - GoResourceManager.GoInstance.TripsDetailsData.FlightReturnDepartureDate;
                }
                else
                {
                    return new TimeSpan();
                }
            } 
        }
        public string ReturnDuration 
        {
            get
            {
                // A one-way trip gets an empty string, so no return duration text is shown.
                if (GoResourceManager.GoInstance.TripsDetailsData.returnorigin != null)
                {
                    return $"{ReturnDurationTime.Hours}h {ReturnDurationTime.Minutes}m";
                }
                else
                {
                    return "";
                }
                
            } 
        }
        public bool OutBoundCheckinAllowed
        {
            get
            {
                // The first CheckInJourney is treated as the outbound one. With journeys [A, B], A
                // is outbound and B is return.
                CheckInJourney outBoundJourney = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault();
                if (outBoundJourney != null)
                {
                    // Returns CanCheckIn of the first journey whose SellKey matches, which is the
                    // outbound journey itself. A null CanCheckIn, or no bookings at all, gives
                    // false.
                    foreach (var j in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (j?.Journey?.SellKey == outBoundJourney?.Journey?.SellKey)
                        {
                            return j?.CanCheckIn ?? false;
                        }
                    }
                }
                return false;
            }
        }
        public bool ReturnCheckinAllowed
        {
            get
            {
                // The last CheckInJourney is treated as the return one. For a one-way booking this
                // is the same journey as the outbound one.
                CheckInJourney returnJourney = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.LastOrDefault();
                if (returnJourney != null)
                {
                    // The loop returns the first journey carrying the return SellKey, so if an
                    // earlier journey has the same key, that journey's CanCheckIn is used.
                    foreach (var j in BookingManager.Instance.BookingDetail.CheckInJourneys)
                    {
                        if (j?.Journey?.SellKey == returnJourney?.Journey?.SellKey)
                        {
                            return j?.CanCheckIn ?? false;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Joins the scheme and host strings stored in the application resource dictionary into the
        /// base address for the change-booking web page.
        /// </summary>
        protected string ResponsiveWebHost => (string) Xamarin.Forms.Application.Current.Resources["ResponsiveWebSchemeRelease"] + (string) Xamarin.Forms.Application.Current.Resources["ResponsiveWebHostRelease"];
        private bool _ChangeBookingAllowed;
        public bool ChangeBookingAllowed { get => _ChangeBookingAllowed; set => SetObservableProperty(ref _ChangeBookingAllowed, value); }
        public ICommand ProceedToChangeBookingCommand { set; get; }
        /// <summary>
        /// The commands are wired to their handlers before Init loads the trip data.
        /// CheckChangeBookingAllowed is started without being awaited, so it finishes in the
        /// background and sets ChangeBookingAllowed when done.
        /// </summary>
        public TripsDetailsViewModel() : base(false, false)
        {
            OutBoundManageCommand = new Command(manageOutboundJourney);
            OutBoundCheckinCommand = new Command(checkinOutboundJourney);
            ReturnCheckinCommand = new Command(returnCheckinJourney);
            ReturnManageCommand = new Command(returnManageJourney);
            _goResourceService = DependencyService.Get<IGoResourceService>();
            _goResources = DependencyService.Get<IResources>();
            ProceedToChangeBookingCommand = new Command(ProceedToChangeBooking);
            CheckChangeBookingAllowed();
            Init();
        }
       
        public async void manageOutboundJourney()
        {
            // Reloads the booking so that BookingManager.BookingDetail matches this trip before
            // the manage flow reads it. Nothing happens if the reload fails, because
            // RetrieveMemberBooking has already shown an error toast.
            var result = await RetrieveMemberBooking(TripsDetailsData.recordLocator);

            if (result.DidSucceed)
            {
                // Outbound means the first CheckInJourney, so the FindIndex below normally returns
                // 0.
                CheckInJourney outBoundJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault();

                // we need to change index from Journey to Checkinjourney
                int changedIndex = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex(j => j.Journey.SellKey == outBoundJourney.Journey.SellKey);

                // save journey index for the manage cell that is clicked
                BookingManager.Instance.ManageBookingJourneyIndex = changedIndex;
                // Tells the manage flow to work on the single journey at ManageBookingJourneyIndex
                // rather than on the whole booking.
                BookingManager.Instance.ManageWholeBooking = false;
                BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                IGoSsrService ssRService = DependencyService.Get<IGoSsrService>();
                IsBusy = true;
                // The SSRs are loaded before the hub page opens. If loading fails, the busy flag
                // is cleared and the user stays on this page.
                var res = await ssRService.FetchAllSSRS();
                if (res.DidSucceed)
                {
                    IsBusy = false;
                    // NewInstance makes the dependency service build a fresh hub page, so no state
                    // is left over from an earlier visit.
                    IHubPage hub = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync((Page)hub);
                }
                else
                {
                    IsBusy = false;
                }
            }
        }

        public async void checkinOutboundJourney()
        {
            IsBusy = true;
            var result = await RetrieveMemberBooking(TripsDetailsData.recordLocator);
            if (result.DidSucceed)
            {
                // Clears any earlier check-in state before a new check-in page may be opened.
                CheckInManager.Instance.Clear();
                CheckInJourney outBoundJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault();

                foreach (var j in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (j.Journey.SellKey == outBoundJourney.Journey.SellKey)
                    {
                        // ToUpper makes the station test case-insensitive. Any journey that
                        // arrives at or departs from HKT gets the informational toast, even when
                        // CanCheckIn is true, because this test comes first.
                        if(j.Journey.ArrivalStation.ToUpper() == "HKT" || j.Journey.DepartureStation.ToUpper() == "HKT")
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = "Check-in Not Allowed",
                                Type = Plugin.Toasts.ToastNotificationType.Info,
                                Description = "Check-in is not available for flights to and from Phuket. Please proceed to our check-in counter at the airport for document verification."
                            });
                        }
                        else if (j.CanCheckIn == true)
                        {
                            // Only a journey with CanCheckIn exactly true opens the check-in page.
                            // False and null both fall through to the error toast.
                            await View.Navigation.PushAsync(new CheckInDetailsPage(j.Journey));
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = AppResources.Error,
                                Description = AppResources.NoAvailableCheckInJourney
                            });
                        }
                    }
                }
            }
            // The busy flag is cleared on every path, including when the booking reload fails.
            IsBusy = false;
            
        }

        public async void returnCheckinJourney()
        {
            IsBusy = true;
            var result = await RetrieveMemberBooking(TripsDetailsData.recordLocator);
            if (result.DidSucceed)
            {
                CheckInManager.Instance.Clear();
                // Uses the last journey as the return leg, in the same way as
                // ReturnCheckinAllowed.
                CheckInJourney returnJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.LastOrDefault();

                foreach (var j in BookingManager.Instance.BookingDetail.CheckInJourneys)
                {
                    if (j.Journey.SellKey == returnJourney.Journey.SellKey)
                    {
                        // Uses the same HKT rule as the outbound check-in, so the block applies to
                        // either end of the journey.
                        if (j.Journey.ArrivalStation.ToUpper() == "HKT" || j.Journey.DepartureStation.ToUpper() == "HKT")
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = "Check-in Not Allowed",
                                Type = Plugin.Toasts.ToastNotificationType.Info,
                                Description = "Check-in is not available for flights to and from Phuket. Please proceed to our check-in counter at the airport for document verification."
                            });
                        }
                        else if (j.CanCheckIn == true)
                        {
                            await View.Navigation.PushAsync(new CheckInDetailsPage(j.Journey));
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = AppResources.Error,
                                Description = AppResources.NoAvailableCheckInJourney
                            });
                        }
                    }
                }
            }
            IsBusy = false;
        }

        public async void returnManageJourney()
        {
            var result = await RetrieveMemberBooking(TripsDetailsData.recordLocator);

            if (result.DidSucceed)
            {
                // The return journey is the last CheckInJourney. FindIndex gives its position, for
                // example 1 when the booking holds two journeys.
                CheckInJourney retrunJourney = BookingManager.Instance.BookingDetail.CheckInJourneys.LastOrDefault();

                // we need to change index from Journey to Checkinjourney
                int changedIndex = BookingManager.Instance.BookingDetail.CheckInJourneys.FindIndex(j => j.Journey.SellKey == retrunJourney.Journey.SellKey);

                // save journey index for the manage cell that is clicked
                BookingManager.Instance.ManageBookingJourneyIndex = changedIndex;
                // Uses the same single-journey manage setup as manageOutboundJourney, but with the
                // return journey's index.
                BookingManager.Instance.ManageWholeBooking = false;
                BookingManager.Instance.Flow = BookingManager.Flows.Manage;
                IGoSsrService ssRService = DependencyService.Get<IGoSsrService>();
                IsBusy = true;
                var res = await ssRService.FetchAllSSRS();
                if (res.DidSucceed)
                {
                    IsBusy = false;
                    IHubPage hub = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
                    await View.Navigation.PushAsync((Page)hub);
                }
                else
                {
                    IsBusy = false;
                }
            }
        }

        public override void Init()
        {
            // Copies the shared trip data into the bindable property. Every computed property
            // above still reads the shared instance directly.
            TripsDetailsData = GoResourceManager.GoInstance.TripsDetailsData;
            if (!string.IsNullOrEmpty(TripsDetailsData.returnorigin))
            {
                IsTwoWay = true;
            }
            else
            {
                IsTwoWay = false;
            }
        }
        /// <summary>
        /// Sets up BookingRetrievalManager with the reservation number and a name, then asks
        /// BookingService to load the booking into the shared managers. Every command handler
        /// awaits this before it reads BookingManager.BookingDetail.
        /// </summary>
        public virtual async Task<Result> RetrieveMemberBooking(string reservationNumber)
        {
            IsBusy = true;
            // Clearing first means no reservation number or name from an earlier lookup is sent
            // with this request.
            BookingRetrievalManager.Instance.Clear();
            BookingRetrievalManager.Instance.ReservationNumber = reservationNumber;
            
            // Looks for the reservation in the signed-in member's booking list. Only the first
            // match is used, and if nothing matches, no name is set here.
            foreach (var booking in UserManager.Instance.Bookings.BookingData)
            {
                if (booking.RecordLocator == reservationNumber)
                {
                    // The booking contact's name is used first. The first passenger's name is used
                    // only when the contact or its name is null.
                    BookingRetrievalManager.Instance.FirstName = booking.BookingContact?.FirstName ?? booking.Passengers?.FirstOrDefault()?.FirstName;
                    BookingRetrievalManager.Instance.LastName = booking.BookingContact?.LastName ?? booking.Passengers?.FirstOrDefault()?.LastName;
                    break;
                }
            }
            Result result = await BookingService.Instance.RetrieveOutStateBooking();

            if (!result.DidSucceed)
            {
                // A failed retrieval shows a standard error toast here, so callers only check
                // DidSucceed and return quietly.
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
            IsBusy = false;
            return result;
        }
        
        public async void ProceedToChangeBooking()
        {
            // Both the record locator and the email must be non-empty, or the URL stays empty and
            // the method returns without showing any alert.
            var resId = TripsDetailsData.recordLocator ?? string.Empty;
            var emailId = TripsDetailsData.EmailAddress ?? string.Empty;
            var changeBookingUrl = string.Empty;
            if (!string.IsNullOrEmpty(resId) && !string.IsNullOrEmpty(emailId))
            {
                // The web page is opened in CancelRebook state with fromApp=true, and it
                // identifies the booking by email and record locator.
                changeBookingUrl = $"{ResponsiveWebHost}/Booking/Manage?email={emailId}&rl={resId}&state=CancelRebook&fromApp=true";
            }
            if (string.IsNullOrEmpty(changeBookingUrl))
            {
                return;
            }
            var specialFare = _goResources.GetString("ChangeBookingSpecialFare");
            var popupMeessage = _goResources.GetString("PastChangeBookingPopupMessage");


            // This test is skipped when the settings hold no fare types, and then the plain popup
            // message is shown.
            if (GoResourceManager.GoInstance.GoPastBCS?.FareTypes?.Any() == true)
            {
                try
                {
                    // If any fare on any segment has a ProductClass listed in the configured fare
                    // types, the special-fare text is put before the standard message, with a
                    // blank line between them.
                    if (BookingManager.Instance.BookingDetail.CheckInJourneys.Any(a => a?.Journey?.Segments?.Items?
                    .Any(seg => seg.Fares.Items.Any(far => GoResourceManager.GoInstance.GoPastBCS.FareTypes.Contains(far.ProductClass))) == true))
                    {
                        popupMeessage = specialFare + "\r\n \r\n" + _goResources.GetString("PastChangeBookingPopupMessage");
                    }

                }
                catch (Exception ex)
                {
                    // A failure while walking the booking is only reported, and the standard
                    // message is still shown.
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            // DisplayAlert returns true when the Continue button is chosen, and only then is the
            // browser opened.
            bool leaveApp = await View.DisplayAlert(_goResources.GetString("ChangeBookingTitle"), popupMeessage, _goResources.GetString("ContinueText"), _goResources.GetString("CancelText"));
            if (leaveApp)
            {
                Commands.OpenURLCommand.Execute(changeBookingUrl);
            }
        }

        /// <summary>
        /// Sets ChangeBookingAllowed only when the past-booking-change settings are enabled, either
        /// flight departs inside the configured window, and the reloaded booking has at least one
        /// checked-in leg.
        /// </summary>
        public async void CheckChangeBookingAllowed()
        {
            try
            {
                IsBusy = true;
                // Makes sure GoPastBCS is loaded before it is read. If loading fails, GoPastBCS
                // stays null and the else branch sets the flag to false.
                await GetChangeBookingSetting();
                // The window check compares calendar dates only, and both ends are inclusive. With
                // StartDate on day 10 and EndDate on day 20, departures on day 10, 15 or 20 pass,
                // and day 21 fails unless the return flight falls inside the window.
                if (GoResourceManager.GoInstance.GoPastBCS != null && (GoResourceManager.GoInstance.GoPastBCS?.Enabled ?? false) && ((TripsDetailsData.FlightOutboundDepartureDate.Date >= GoResourceManager.GoInstance.GoPastBCS.StartDate.Date && TripsDetailsData.FlightOutboundDepartureDate.Date <= GoResourceManager.GoInstance.GoPastBCS.EndDate.Date)
                || (TripsDetailsData.FlightReturnDepartureDate.Date >= GoResourceManager.GoInstance.GoPastBCS.StartDate.Date && TripsDetailsData.FlightReturnDepartureDate.Date <= GoResourceManager.GoInstance.GoPastBCS.EndDate.Date)))
                {
                    // This path sets the reservation number and last name directly, without the
                    // Clear and first-name lookup done in RetrieveMemberBooking, and it shows no
                    // toast on failure.
                    BookingRetrievalManager.Instance.ReservationNumber = TripsDetailsData.recordLocator;
                    BookingRetrievalManager.Instance.LastName = TripsDetailsData.LastName;
                    IsBusy = true;
                    var result = await BookingService.Instance.RetrieveOutStateBooking();
                    if (result?.DidSucceed == true)
                    {
                        // True when any journey has a segment with a leg whose status is
                        // CheckedIn. Null journeys, segments or item lists count as no match.
                        ChangeBookingAllowed = (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Any(a => a?.Journey?.Segments?.Items?
                        .Any(seg => seg.LegItems.Items
                        .Any(leg => leg.LegInfo.Status == global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.LegStatus.CheckedIn)) == true) == true);
                        IsBusy = false;
                    }
                    else
                    {
                        IsBusy = false;
                        ChangeBookingAllowed = false;
                    }
                }
                else
                {
                    IsBusy = false;
                    ChangeBookingAllowed = false;
                }
            }
            catch (Exception ex)
            {
                // An exception is only reported. ChangeBookingAllowed keeps its last value, and
                // IsBusy may stay true if the exception came after it was set.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public async Task GetChangeBookingSetting()
        {
            try
            {
                // The settings are fetched only while the shared GoPastBCS is null. Once they are
                // stored, later calls and later view models reuse them.
                if (GoResourceManager.GoInstance.GoPastBCS == null)
                {
                    var res = await _goResourceService.GetMelnoRiaPastBookingChangeSettings();

                    // On a failed call nothing is stored, so the next call tries the fetch again.
                    if (res?.DidSucceed == true)
                    {
                        try
                        {
                            // A date that cannot be parsed comes back as default(DateTime), the
                            // minimum value. If EndDate is that value, no real departure date can
                            // fall inside the window.
                            var startDate = ParseDate(res?.ResponseObject?.StartDate);
                            var endDate = ParseDate(res?.ResponseObject?.EndDate);

                            var fareTypeList = new List<string>();
                            // An empty or missing fare type list is replaced by an empty list, so
                            // FareTypes is never null in the stored model.
                            if (res?.ResponseObject?.FareTypes?.FareType?.Any() == true)
                            {
                                fareTypeList = res?.ResponseObject?.FareTypes?.FareType;
                            }

                            var isEnabled = false;
                            try
                            {
                                // Convert.ToBoolean turns null into false and accepts "true" or
                                // "false" in any letter case. Any other text throws, which is
                                // reported here and read as disabled.
                                isEnabled = Convert.ToBoolean(res?.ResponseObject?.Enabled);
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                                isEnabled = false;
                            }

                            GoResourceManager.GoInstance.GoPastBCS = new MelnoRiaPastBookingChangeSettingsModel
                            {
                                StartDate = startDate,
                                EndDate = endDate,
                                Enabled = isEnabled,
                                FareTypes = fareTypeList
                            };
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        public DateTime ParseDate(string date)
        {
            try
            {
                // Accepts only the exact four-digit year, two-digit month and two-digit day form
                // with dashes, using the invariant culture.
                return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // Reached only after a parse failure, including null input. It gives default(DateTime)
            // instead of throwing.
            return new DateTime();
        }
    }
}
