/*
 * Builds flight availability search requests from the shared booking state in BookingManager,
 * posts them, and hands the parsed response to an IAvailabilityHelper, which loads it. Search is
 * the entry point. It uses the IsRunning flag to refuse overlapping calls. It then runs either one
 * simple search or, when the booking asks for a multi-day view, a low-fare request and a simple
 * search in flight at the same time. The payload builders read stations, dates, passenger counts,
 * currency and promotion code from the booking. The day-window helpers size a date range around a
 * travel date with MaxSearchWindow, which multiDaySearch must set before it builds its payloads.
 * BuildSearchQueries expresses a similar search as URI query parameters.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using ISearchService = MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services.ISearchService;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Quabevik.MelnoRia.Services.Services;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    /// <summary>
    /// Search service that works on process-wide state: every method reads BookingManager.Instance,
    /// and parsed results end up wherever the availability helper loads them.
    /// </summary>
    public class SearchService : NetworkService, ISearchService
    {
        #region Fields

        /// <summary>
        /// Cached result of the DependencyService lookup, shared by all callers of Instance.
        /// </summary>
        private static ISearchService _instance;

        #endregion

        #region Properties

        public static ISearchService Instance
        {
            get
            {
                // The lookup runs again on any access while the cached value is still null, so a
                // failed resolution is retried rather than stored for good.
                if (_instance == null)
                {
                    // Resolves whatever ISearchService implementation is registered, which may be
                    // a subclass overriding the virtual members below.
                    _instance = DependencyService.Get<ISearchService>();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Total number of days a date window may span. It is static and shared, and in this class
        /// only multiDaySearch assigns it, so it stays zero until a multi-day search has run;
        /// BuildSearchQueries skips the day window while it is not positive.
        /// </summary>
        protected static int MaxSearchWindow { get; set; }

        #endregion

        #region Methods

        #region Search

        public virtual async Task<Result> Search()
        {
            // A call made while another search is in progress gets an immediate success without
            // any request, so the caller cannot tell it apart from a finished search.
            if (IsRunning)
            {
                return new Result() { DidSucceed = true };
            }

            IsRunning = true;
            try
            {
                // The multi-day flag on the booking decides which endpoint set is used; both paths
                // also clear IsRunning themselves.
                if (BookingManager.Instance.Booking.ShouldFetchMultiDayView)
                {
                    var retVal = await multiDaySearch();
                    IsRunning = false;
                    return retVal;
                }

                return await SimpleSearch();
            }
            finally
            {
                // Runs even when a search throws, so an exception cannot leave IsRunning stuck at
                // true and block every later search.
                IsRunning = false;
            }
        }

        /// <summary>
        /// Produces one entry per passenger type with a positive count, in adult, child, infant
        /// order. For example, 2 adults, 0 children and 1 infant give two entries. With all counts
        /// zero the list is empty, not null.
        /// </summary>
        public virtual List<PassengerTypeSearchPayload> GetPassengerTypeSearchPayload() 
        {
            var objPassengerSearchPayload = new List<PassengerTypeSearchPayload>();

            if (BookingManager.Instance.Booking.AdultCount > 0)
            {
                objPassengerSearchPayload.Add(new PassengerTypeSearchPayload
                {
                    Type = Constants.adultCount,
                    Count = BookingManager.Instance.Booking.AdultCount
                });
            }

            if (BookingManager.Instance.Booking.ChildCount > 0)
            {
                objPassengerSearchPayload.Add(new PassengerTypeSearchPayload
                {
                    Type = Constants.childCount,
                    Count = BookingManager.Instance.Booking.ChildCount
                });
            }

            if (BookingManager.Instance.Booking.InfantCount > 0)
            {
                objPassengerSearchPayload.Add(new PassengerTypeSearchPayload
                {
                    Type = Constants.infantLapCount,
                    Count = BookingManager.Instance.Booking.InfantCount
                });
            }
            return objPassengerSearchPayload;
        }

        protected virtual int CalculateDaysBefore(DateTime centerDate, DateTime leftDate)
        {
            // Rounds fractional days up, so a centerDate of 10 June 00:00 and a leftDate of 7 June
            // 15:00 differ by 2.375 days and give 3. If leftDate is later than centerDate the
            // result is zero or negative.
            return (int)Math.Ceiling(((centerDate - leftDate).TotalDays));
        }

        /// <summary>
        /// Splits the window so that daysBefore, the center day and daysAfter together equal
        /// MaxSearchWindow, and rewrites daysBefore through the ref argument when it has to
        /// recenter.
        /// </summary>
        protected virtual int CalculateDaysAfter(ref int daysBefore)
        {
            int daysAfter = MaxSearchWindow - (daysBefore + 1);
            // With MaxSearchWindow 7, a daysBefore of 3 gives a daysAfter of 3. A daysBefore of 10
            // would give -4, so the window is recentered to 3 days on each side. A negative
            // daysBefore passes through and widens daysAfter instead.
            if (daysBefore > MaxSearchWindow || daysAfter < 0)
            {
                daysBefore = (MaxSearchWindow - 1) / 2;
                daysAfter = daysBefore;
            }
            return daysAfter;
        }

        /// <summary>
        /// Unlike the ref overload, this one does not count the center day, so with a window of 7
        /// and 2 days to the left, DaysToRight becomes 5.
        /// </summary>
        protected virtual void CalculateDaysAfter(SimpleLowFareSearchPayload simpleLowFareSearchPayload)
        {
            int daysBefore = simpleLowFareSearchPayload.DaysToLeft;
            int daysAfter = MaxSearchWindow - daysBefore;
            simpleLowFareSearchPayload.DaysToRight = daysAfter;
            // When DaysToLeft exceeds the window, only DaysToRight is reset to half the window
            // minus one; DaysToLeft keeps its original value.
            if (daysBefore > MaxSearchWindow)
            {
                daysBefore = (MaxSearchWindow - 1) / 2;
                simpleLowFareSearchPayload.DaysToRight = daysBefore;
            }
        }

        /// <summary>
        /// Builds the low-fare request: one criteria entry for the outbound leg and, for round
        /// trips, a second entry with the stations swapped. Each entry covers a window sized by
        /// CalculateDaysAfter around the searched date.
        /// </summary>
        public virtual LowFareAvailabilityPayload BuildLowFareSearchPayLoad()
        {
            // Today is taken in the origin station's time zone, so the outbound window never
            // reaches back before the local current day there.
            var todayDate = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
			// For example, with MaxSearchWindow 7, a local today of 1 June and a departure on 3
			// June, daysBefore is 2 and daysAfter is 4, so the range runs from SearchDepartureDate
			// minus 2 days to plus 4 days.
			var daysBefore = CalculateDaysBefore(BookingManager.Instance.Booking.DepartureDate, todayDate);
            var daysAfter = CalculateDaysAfter(ref daysBefore);
			// SpecifyKind only relabels the value as UTC and keeps its clock time unchanged.
			var searchDepartureFrom = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchDepartureDate.AddDays(-daysBefore), DateTimeKind.Utc);
			var searchDepartureTo = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchDepartureDate.AddDays(daysAfter), DateTimeKind.Utc);
            var lowFareAvailabilityPayload = new LowFareAvailabilityPayload()
            {
                Filters = GetFilters(), 
                Criteria = new List<LowFareAvailabilityCriteriaPayload>() {
                    new LowFareAvailabilityCriteriaPayload()
                    {
                        OriginStationCodes = new List<string>() 
                        { 
                              BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode 
                        },
                            DestinationStationCodes = new List<string>() 
                        {
                            BookingManager.Instance?.Booking?.SelectedDestinationStation?.IATACode 
                        },
                            BeginDate = searchDepartureFrom,
                            EndDate = searchDepartureTo
                    }
                }
			};

            if (BookingManager.Instance.Booking.IsRoundTrip)
            {
                // The return window's left side is measured back to the departure date rather than
                // to today, so it does not normally extend before the outbound day.
                var returnDaysBefore = CalculateDaysBefore(BookingManager.Instance.Booking.SearchReturnDate, BookingManager.Instance.Booking.DepartureDate);
                var returnDaysAfter = CalculateDaysAfter(ref returnDaysBefore);
				var searchReturnFrom = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchReturnDate.AddDays(-returnDaysBefore), DateTimeKind.Utc);
                var departureDate = DateTime.SpecifyKind(BookingManager.Instance.Booking.DepartureDate, DateTimeKind.Utc);
				// Compares the calendar date of the window start with the departure value. If it
				// is earlier, the start is moved up to the departure date so the return range
				// never opens before the outbound flight.
				searchReturnFrom = searchReturnFrom.Date < departureDate ? 
                    departureDate : searchReturnFrom;
				var searchReturnTo = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchReturnDate.AddDays(returnDaysAfter), DateTimeKind.Utc);
                lowFareAvailabilityPayload.Criteria.Add(new LowFareAvailabilityCriteriaPayload() 
                    { 
                        OriginStationCodes = new List<string> 
                        { 
                            BookingManager.Instance.Booking.SelectedDestinationStation.IATACode 
                        }, 
                        DestinationStationCodes = new List<string> 
                        { 
                            BookingManager.Instance.Booking.SelectedOriginStation.IATACode 
                        }, 
                        BeginDate = searchReturnFrom, 
                        EndDate = searchReturnTo 
                    });
            }
            // Passengers are filled in after the criteria, through the overload that can add a
            // resident country.
            UpdatePassengers(lowFareAvailabilityPayload);

			// Replaces any earlier Codes object. Currency always follows the origin station, and a
			// promotion code is sent only when one is set.
			lowFareAvailabilityPayload.Codes = new LowFareAvailabilityCodeCriteriaPayload()
				{
                    Currency = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode
				};
			if (!String.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
			{
				lowFareAvailabilityPayload.Codes.PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
			}
            return lowFareAvailabilityPayload;
        }

        /// <summary>
        /// Returns null, meaning the request carries no product-class filter, unless the
        /// application resources contain FilterLowFareByProductClass set to true.
        /// </summary>
        public virtual LowFareAvailabilityFilterCriteriaPayload GetFilters()
        {
            if (!Application.Current.Resources.ContainsKey("FilterLowFareByProductClass"))
            {
                return null;
            }
            // The cast throws if the resource holds something other than a bool.
            var shouldFilter = (bool)Application.Current.Resources["FilterLowFareByProductClass"];
            if (!shouldFilter)
            {
                return null;
            }
            // When filtering is on, the standard and business product classes from the resources
            // are the two allowed classes.
            return new LowFareAvailabilityFilterCriteriaPayload()
            {
                ProductClasses = new List<string>() 
                { 
                    (string)Application.Current.Resources["StandardFareProductClass"], 
                    (string)Application.Current.Resources["BusinessFareProductClass"] 
                }
            };
        }

        /// <summary>
        /// Sends a single date range: BeginDate is the searched departure date, and EndDate is set
        /// only for round trips, otherwise left at the payload's default.
        /// </summary>
        public virtual SimpleLowFareSearchPayload BuildSimpleLowFareSearchPayLoad()
        {
            var simpleLowFareSearchPayload = new SimpleLowFareSearchPayload();
            simpleLowFareSearchPayload.Origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
            simpleLowFareSearchPayload.Destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
            simpleLowFareSearchPayload.BeginDate = BookingManager.Instance.Booking.SearchDepartureDate;
            if (BookingManager.Instance.Booking.IsRoundTrip)
            {
                simpleLowFareSearchPayload.EndDate = BookingManager.Instance.Booking.SearchReturnDate;
            }
            UpdatePassengers(simpleLowFareSearchPayload);
            simpleLowFareSearchPayload.CurrencyCode = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
            if (BookingManager.Instance.Booking.ShouldFetchMultiDayView)
            {
                // This path measures days to the left from the device's local DateTime.Now, not
                // from the origin time zone used by BuildLowFareSearchPayLoad.
                simpleLowFareSearchPayload.DaysToLeft = CalculateDaysBefore(BookingManager.Instance.Booking.DepartureDate, DateTime.Now);
                CalculateDaysAfter(simpleLowFareSearchPayload);
            }
            if (!String.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
            {
                simpleLowFareSearchPayload.PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
            }
            return simpleLowFareSearchPayload;
        }

        /// <summary>
        /// Always replaces payload.Passengers, so calling it again never stacks passenger types
        /// from an earlier call.
        /// </summary>
        public virtual void UpdatePassengers(LowFareAvailabilityPayload payload)
        {
            if (payload == null) return;
            try
            {
                // A resident country is attached only when the ExCountriesTax setting is enabled
                // and GoHelper.CheckNullString accepts the user's selected country code.
                if (GoResourceManager.GoInstance?.ExCountriesTax?.Enable == true &&
                    Quabevik.MelnoRia.Services.Helpers.GoHelper.CheckNullString(GoResourceManager.GoInstance?
                    .ExCountriesTax?.UserSelectedCountryCode ?? string.Empty))
                {
                    payload.Passengers = new PassengerSearchPayload()
                    {
                        Types = new List<PassengerTypeSearchPayload>(),
                        ResidentCountry =GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode ?? string.Empty
                    };
                }
                else
                {
                    payload.Passengers = new PassengerSearchPayload()
                    {
                        Types = new List<PassengerTypeSearchPayload>(),
                    };
                }
            }
            catch
            {
                // Any exception while reading the tax settings falls back to a passenger block
                // without a resident country, so the request is still built.
                payload.Passengers = new PassengerSearchPayload()
                {
                    Types = new List<PassengerTypeSearchPayload>(),
                };
            }
            // Types was created in every branch above, so the counts can always be appended here.
            var passengers = GetPassengerTypeSearchPayload();
            if (passengers?.Count > 0)
            {
                payload.Passengers.Types.AddRange(passengers);
            }
        }

        public virtual void UpdatePassengers(SimpleLowFareSearchPayload simpleLowFareSearch)
        {
            // Starts from a new list each time, so repeated calls do not duplicate entries.
            simpleLowFareSearch.Passengers = new List<PassengerTypeSearchPayload>();
            List<PassengerTypeSearchPayload> passengers = GetPassengerTypeSearchPayload();
            if (passengers?.Count > 0)
            {
                simpleLowFareSearch.Passengers.AddRange(passengers);
            }
        }

        public virtual void UpdatePassengers(SimpleSearchPayLoad simpleSearch)
        {
            // Same reset-then-fill rule as the other overloads: the list is recreated and then
            // filled from the booking's counts.
            simpleSearch.Passengers = new List<PassengerTypeSearchPayload>();
            List<PassengerTypeSearchPayload> passengers = GetPassengerTypeSearchPayload();

            if (passengers?.Count > 0)
            {
                simpleSearch.Passengers.AddRange(passengers);
            }
        }

        /// <summary>
        /// For inbound direction the stations are swapped, so the search runs from the selected
        /// destination back to the selected origin.
        /// </summary>
        public virtual SimpleSearchPayLoad BuildSimpleSearchPayload(bool isMultiDaySearch = false)
        {
            var simpleSearch = new SimpleSearchPayLoad();
            
            var isRoundTrip = BookingManager.Instance.Booking.IsRoundTrip;
            // These start as default DateTime values; returnDate is only sent when both
            // isRoundTrip and isMultiDaySearch are true, which are exactly the cases that assign
            // it.
            DateTime departureDate = new DateTime(), returnDate = new DateTime();

			if (BookingManager.Instance.Booking.Direction == Constants.Direction.OUTBOUND)
			{
				simpleSearch.Origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
				simpleSearch.Destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
			}
			else
			{
				simpleSearch.Origin = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
				simpleSearch.Destination = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
			}
            
            // A multi-day search carries both legs' dates. A single-day search carries only the
            // current leg: the departure date for outbound, the return date for inbound.
            if (isMultiDaySearch)
            {
                departureDate = BookingManager.Instance.Booking.DepartureDate;
                if (isRoundTrip)
                {
                    returnDate = BookingManager.Instance.Booking.ReturnDate;
                }
            }
            else if (BookingManager.Instance.Booking.Direction == Constants.Direction.OUTBOUND)
            {
                departureDate = BookingManager.Instance.Booking.DepartureDate;
            }
            else
            {
                departureDate = BookingManager.Instance.Booking.ReturnDate;
            }
            UpdatePassengers(simpleSearch);
            simpleSearch.CurrencyCode = 
                BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
            if (!String.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
            {
                simpleSearch.PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
            }
            // Copying the ticks with Unspecified kind keeps the clock time but drops any UTC or
            // local label the booking date had.
            simpleSearch.BeginDate = new DateTime(departureDate.Ticks, DateTimeKind.Unspecified);
            if (isRoundTrip && isMultiDaySearch)
            {
                simpleSearch.EndDate = new DateTime(returnDate.Ticks, DateTimeKind.Unspecified);
            }
            else
            {
                // Single-leg and one-way searches send no end date at all.
                simpleSearch.EndDate = null;
            }
            
            return simpleSearch;
        }

        /// <summary>
        /// Encodes the search as query parameters, with dates formatted as yyyy-MM-dd and booleans
        /// and counts in their ToString forms.
        /// </summary>
        public virtual UriQueryCollection BuildSearchQueries()
        {
            var searchQueries = new UriQueryCollection();
            searchQueries.Add(Constants.originOne, BookingManager.Instance.Booking.SelectedOriginStation.IATACode);
            searchQueries.Add(Constants.destinationOne, BookingManager.Instance.Booking.SelectedDestinationStation.IATACode);
            searchQueries.Add(Constants.dateOfDepartureOne, BookingManager.Instance.Booking.DepartureDate.ToString("yyyy-MM-dd"));

            // The day window is added only when MaxSearchWindow is positive, which in this class
            // happens only after a multi-day search has set it.
            if (MaxSearchWindow > 0)
            {
                var daysBefore = CalculateDaysBefore(BookingManager.Instance.Booking.DepartureDate, DateTime.Now);
                // As in the payload overload, the center day is not subtracted here: with a window
                // of 7 and a departure 3 days from now, 3 days before and 4 after are sent. A
                // daysBefore above the window is recentered to half the window minus one on both
                // sides.
                var daysAfter = MaxSearchWindow - daysBefore;
                if (daysBefore > MaxSearchWindow)
                {
                    daysBefore = (MaxSearchWindow - 1) / 2;
                    daysAfter = daysBefore;
                }
                searchQueries.Add(Constants.daysBeforeOutbound, daysBefore);
                searchQueries.Add(Constants.daysAfterOutbound, daysAfter);
            
                if (BookingManager.Instance.Booking.IsRoundTrip) 
                {
                    // The return window is measured from now, not from the departure date as in
                    // the low-fare payload.
                    var returnDaysBefore = CalculateDaysBefore(BookingManager.Instance.Booking.ReturnDate, DateTime.Now);
                    var returnDaysAfter = MaxSearchWindow - returnDaysBefore;
                    if (returnDaysBefore > MaxSearchWindow)
                    {
                        returnDaysBefore = (MaxSearchWindow - 1) / 2;
                        returnDaysAfter = returnDaysBefore;
                    }
                    searchQueries.Add(Constants.daysBeforeReturn, 
                        returnDaysBefore.ToString() 
                        ?? "");
                    searchQueries.Add(Constants.daysAfterReturn, 
                        returnDaysAfter.ToString()
                        ?? "");
                }
            }
            searchQueries.Add(Constants.isRoundTrip, BookingManager.Instance.Booking.IsRoundTrip.ToString());
            if (BookingManager.Instance.Booking.IsRoundTrip)
            {
                searchQueries.Add(Constants.dateOfDepartureTwo, BookingManager.Instance.Booking.ReturnDate.ToString("yyyy-MM-dd"));
            }
            searchQueries.Add(Constants.isMultiDayAvailability, BookingManager.Instance.Booking.ShouldFetchMultiDayView);
            searchQueries.Add(Constants.adultCount, BookingManager.Instance.Booking.AdultCount.ToString() ?? "");
            searchQueries.Add(Constants.childCount, BookingManager.Instance.Booking.ChildCount.ToString() ?? "");
            searchQueries.Add(Constants.infantLapCount, BookingManager.Instance.Booking.InfantCount.ToString() ?? "");

            // Both product classes from the resources go into one value, joined with a pipe
            // character.
            searchQueries.Add(Constants.productClasses, 
                (string)Application.Current.Resources["StandardFareProductClass"] + "|" 
                + (string)Application.Current.Resources["BusinessFareProductClass"]);
            // Fixed options sent with every query regardless of booking state.
            searchQueries.Add(Constants.maximumNumberOfConnectingFlights, 0);
            searchQueries.Add(Constants.flightType, 0);
            searchQueries.Add(Constants.includeLoyalty, false);
            searchQueries.Add(Constants.includeMonetary, true);
            searchQueries.Add(Constants.includeTaxesAndFeesRollUpMode, Constants.RollUpMode.ROLLUP_TAXES);
            searchQueries.Add(Constants.includeTaxesAndFeesWithEachFare, true);
            // The promo code parameter appears only when a promotion code is set.
            if (!String.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
            {
                searchQueries.Add(Constants.PromoCode, BookingManager.Instance.PriceSummary.PromotionCode);
            }
            return searchQueries;
        }


        /// <summary>
        /// Runs the single-day search: posts the payload, validates the response, loads the parsed
        /// JSON through a new availability helper instance, and for outbound round trips also
        /// checks that a matching flight came back.
        /// </summary>
        public virtual async Task<Result> SimpleSearch()
        {
            var simpleLowFareSearch = BuildSimpleSearchPayload();
            var simpleSearchResponse = await PostRequest(Urls.AvailabilitySimpleSearch, false, 
                simpleLowFareSearch, true);
            
            var result = await ValidateResponse(simpleSearchResponse, false);
            if (!result.DidSucceed)
            {
                IsRunning = false;
                return result;
            }
            // A 404 is turned into an error built from an empty HttpResponseMessage rather than
            // from the actual response.
            if (simpleSearchResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }
            try
            {
				var simpleSearchContent =  await simpleSearchResponse.ResponseObject.Content.ReadAsStringAsync();
                DependencyService.Get<IAvailabilityHelper>(DependencyFetchTarget.NewInstance).ParseAndLoad(JObject.Parse(simpleSearchContent), null, false);
                // On the outbound step of a round trip, the loaded availability must contain at
                // least one flight date in the first trip with a flight from the selected origin
                // to the selected destination.
                if (BookingManager.Instance.Booking.IsRoundTrip
                    && BookingManager.Instance.Booking.Direction == MelnoRia.Services.DllCode.MobileAbstractions
                                                                         .Utilities.Constants.Direction.OUTBOUND)
                {
                    var destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
                    var origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
                    // Trips[0] throws on an empty list, and a flight date with null Flights throws
                    // inside Any. Both exceptions land in the catch below and are reported as a
                    // response error.
                    var flightDatesFiltered = BookingManager.Instance.Availability?.Trips[0]?.FlightDates?
                                               .Where(flightDate => 
                                                      flightDate != null && 
                                                     flightDate.Flights.Any(flight =>
                                                          flight != null && 
                                                          flight.Destination == destination && 
                                                          flight.Origin == origin))
                                              ?.Count();
                    // GetValueOrDefault turns a null result from the null-conditional chain into
                    // 0, so missing availability is reported as NotFound like an empty match.
                    if (flightDatesFiltered.GetValueOrDefault() == 0)
                    {
                        IsRunning = false;
                        return new Result()
                        {
                            DidSucceed = false,
                            ErrorCode = HttpStatusCode.NotFound.ToString()
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Parsing or loading failures are sent to GoAppCenter, and the caller gets the
                // first error read from the original response.
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
                return await GetFirstError(simpleSearchResponse.ResponseObject);
            }
            IsRunning = false;
			return new Result() { DidSucceed = true };
        }

        /// <summary>
        /// The new search model requires that we make 2 calls to 2 different endpoints.  The first call will return
        /// low fare (ie min total for each day), while the 2nd will return detailed descriptions limited to the desired days.
        /// We assume that the response from the low-fare search will be smaller in size and available before the second request, which
        /// is why we are requesting low-fare first and then passing it in when parsing and loading the availbility object
        /// </summary>
        /// <returns></returns>
        private async Task<Result> multiDaySearch()
        {
            // The window must be set before the payloads are built, because
            // BuildLowFareSearchPayLoad reads MaxSearchWindow; the configured value is capped at
            // Constants.MAX_SEARCH_WINDOW.
            MaxSearchWindow = ResourcesManager.Instance.FlightSearchSettings.MaxLowFareDateRange;
            if (MaxSearchWindow > Constants.MAX_SEARCH_WINDOW)
            {
                MaxSearchWindow = Constants.MAX_SEARCH_WINDOW;
            }

            var lowFareAvailabilityPayload = BuildLowFareSearchPayLoad();
            // Passing true makes the simple search carry both the departure date and, for round
            // trips, the return date.
            var simpleSearch = BuildSimpleSearchPayload(true);

            // The low-fare task is started but not awaited yet, so both requests are in flight
            // together, and the simple search is awaited first.
            var lowFareTask = PostRequest(Urls.AvailabilityLowFare, true, 
                lowFareAvailabilityPayload, true);
			var simpleSearchResponse = await PostRequest(Urls.AvailabilitySimpleSearch, true, 
                simpleSearch, true);
            var lowFareResponse = await lowFareTask;

            // The low-fare response is validated first; if it fails, its result is returned even
            // when the simple search succeeded.
            var result = await ValidateResponse(lowFareResponse, false);
            if (!result.DidSucceed)
            {
                return result;
            }
            var result2 = await ValidateResponse(simpleSearchResponse, false);
            if (!result2.DidSucceed)
            {
                return result2;
            }
            // A 404 from either endpoint ends the search with an error built from an empty
            // HttpResponseMessage.
            if (simpleSearchResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }
            if (lowFareResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }

            try 
            {
				var simpleSearchContent =  await simpleSearchResponse.ResponseObject.Content.ReadAsStringAsync();
				// Despite its name this holds the low-fare response text, which is passed as the
				// second JSON object to ParseAndLoad together with the multi-day flag.
				var detailedTask =  await lowFareResponse.ResponseObject.Content.ReadAsStringAsync();
                DependencyService.Get<IAvailabilityHelper>(DependencyFetchTarget.NewInstance).ParseAndLoad(JObject.Parse(simpleSearchContent), 
                                                                          JObject.Parse(detailedTask), true);
            }
            catch (Exception ex) 
            {
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
                return await GetFirstError(simpleSearchResponse.ResponseObject);
            }

            IsRunning = false;
            return new Result() { DidSucceed = true };
        }
        #endregion

        #endregion
    }
}
