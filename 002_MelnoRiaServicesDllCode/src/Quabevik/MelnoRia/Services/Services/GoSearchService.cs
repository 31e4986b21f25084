/*
 * Runs flight availability searches against the booking held by BookingManager and loads the
 * parsed results for the app. Search takes one of two paths. When the booking asks for a multi-day
 * view, it validates any promotion code, builds a low-fare payload and a regular search payload,
 * posts both and passes both JSON bodies to the registered IAvailabilityHelper. Otherwise it posts
 * only the regular search and then checks that the loaded availability holds at least one flight
 * on the searched route. The payload builders read the trip type from the application property
 * "SelectedTrip": "MultiCity" gives one criterion per leg in GoBookingModel, and any other value
 * gives an outbound leg plus an optional return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Availability;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.GoConstants;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Newtonsoft.Json;
using static Quabevik.MelnoRia.Services.GoConstants.GoUrls;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using SsrCollectionsSearchType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.SsrCollectionsSearchType;
using CriteriaPayLoadType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.CriteriaPayLoadType;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// Specialises the SearchService base, whose request, validation and day-window helpers are
    /// called here, with payloads built from BookingManager, GoBookingModel and GoResourceManager
    /// state.
    /// </summary>
    public class GoSearchService : SearchService
    {
        /// <summary>
        /// IsRunning is raised before either path starts. The multi-day result is returned only
        /// after IsRunning is cleared here, because some of that path's early returns leave it set.
        /// The advanced path clears it itself on every return.
        /// </summary>
        public async override Task<Result> Search()
        {
            IsRunning = true;
            if (BookingManager.Instance.Booking.ShouldFetchMultiDayView)
            {
                var searchResult = await multiDaySearch();
                IsRunning = false;
                return searchResult;
            }
            return await advancedSearch();
        }

        #region Multi Day Search

        private async Task<Result> multiDaySearch()
        {
            // Caps the low-fare window at the smaller of the configured low-fare date range and
            // the app-wide constant, so neither value alone can widen the request.
            MaxSearchWindow = Math.Min(ResourcesManager.Instance.FlightSearchSettings.MaxLowFareDateRange, Constants.MAX_SEARCH_WINDOW);


            // caution: the check for promocode is before filling GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied . Do not change this unless you know what you are doing
            if (!string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode))
            {
                // The flag is reset before validation so that only a successful employee check
                // turns it back on. ValidatePromoCode may also replace the booking's promotion
                // code, which is why it runs before either payload below is built: both builders
                // read that code.
                GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                await ValidatePromoCode();
            }
            else
            {
                GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
            }

            var lowFarePayload = BuildLowFareSearchPayLoad();
            var searchPayload = BuildSearchPayload();

            // The low-fare payload is built first and then flagged to include taxes and fees,
            // separately from the TaxesAndFees value set on the regular search payload.
            lowFarePayload.IncludeTaxesAndFees = true;

            // The two requests are awaited one after the other, low fare first, and both complete
            // before either response is checked.
            var lowFareResponse = await PostRequest(Urls.AvailabilityLowFare, true, lowFarePayload, true, true);
            var searchResponse = await PostRequest(Urls.AvailabilitySearch, true, searchPayload, true, true);

            // The low-fare response is validated before the search response, so when both fail,
            // the caller receives the low-fare error.
            var result = await ValidateResponse(lowFareResponse, false);
            if (!result.DidSucceed)
                return result;

            result = await ValidateResponse(searchResponse, false);
            if (!result.DidSucceed)
                return result;

            // A 404 that passed validation still ends the search. An error is built from a fresh,
            // empty HttpResponseMessage rather than from the server reply.
            if (searchResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }

            if (lowFareResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                // no flight on the new searched dates
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }

            try
            {

                var searchContent = await searchResponse.ResponseObject.Content.ReadAsStringAsync();
                var lowFareContent = await lowFareResponse.ResponseObject.Content.ReadAsStringAsync();

                // The trip type comes from the Xamarin.Forms application property bag. It is
                // compared as a plain string, so any value other than "MultiCity" is treated as a
                // one-way or round trip.
                string setTrip = Application.Current.Properties["SelectedTrip"] as string;



                if (setTrip == "MultiCity")
                {

                    // For multi-city trips, the booking's departure date is set to the first leg's
                    // date before the results are loaded. An empty leg list throws here and is
                    // handled by the catch below.
                    List<TripPlaces> list = GoBookingModel.Instance.ListofMultiCity;
                    BookingManager.Instance.Booking.DepartureDate = list[0].DepartureDate.Date;


                }

                // Both bodies are parsed as JSON objects and loaded together, with true marking
                // this as the multi-day load. Malformed JSON in either body lands in the catch.
                DependencyService.Get<IAvailabilityHelper>().ParseAndLoad(JObject.Parse(searchContent), JObject.Parse(lowFareContent), true);
            }
            catch (Exception ex)
            {
                // Any parse or load failure is reported and turned into an error result built from
                // the real search response, not the low-fare one.
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return await GetFirstError(searchResponse.ResponseObject);
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Only passenger types with a positive count are included, adults before children. For 2
        /// adults and 0 children, the list holds a single adult entry with Count 2. When both
        /// counts are zero, the list is empty.
        /// </summary>
        public override List<PassengerTypeSearchPayload> GetPassengerTypeSearchPayload()
        {
            var passengerTypeSearchPayloadList = new List<PassengerTypeSearchPayload>();

            //If the user has selected Adults
            if (BookingManager.Instance.Booking.AdultCount > 0)
            {
                passengerTypeSearchPayloadList.Add(new PassengerTypeSearchPayload
                {
                    Type = Constants.adultCount,
                    Count = BookingManager.Instance.Booking.AdultCount
                });
            }

            //If the user has selected Children
            if (BookingManager.Instance.Booking.ChildCount > 0)
            {
                passengerTypeSearchPayloadList.Add(new PassengerTypeSearchPayload
                {
                    Type = Constants.childCount,
                    Count = BookingManager.Instance.Booking.ChildCount
                });
            }


            return passengerTypeSearchPayloadList;
        }

        #endregion

        /// <summary>
        /// Posts the regular search alone, loads the result without low-fare data, and then checks
        /// that the loaded availability really contains a flight on the route being shown.
        /// </summary>
        private async Task<Result> advancedSearch()
        {
            var payload = BuildSearchPayload();

            var response = await PostRequest(Urls.AvailabilitySearch, false, payload, true, true);

            var result = await ValidateResponse(response, false);
            if (!result.DidSucceed)
            {
                IsRunning = false;
                return result;
            }

            // A 404 that passed validation is reported through an error built from an empty
            // response message.
            if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
            {
                IsRunning = false;
                return await GetFirstError(new HttpResponseMessage());
            }

            try
            {
                string responseAsString = await response.ResponseObject.Content.ReadAsStringAsync();
                // The availability is loaded before the route check below, because that check
                // reads BookingManager.Instance.Availability, which this load fills.
                DependencyService.Get<IAvailabilityHelper>().ParseAndLoad(JObject.Parse(responseAsString), null, false);

                string setTrip = Application.Current.Properties["SelectedTrip"] as string;
                if (setTrip == "MultiCity")
                {
                    // The leg to check is the one whose departure date equals the date of the
                    // current page. If no leg matches, newtrip is null, and the exception that
                    // follows is caught and returned as an error.
                    var CurrentPage = GoBookingModel.Instance.CurrentPage;

                    List<TripPlaces> list = GoBookingModel.Instance.ListofMultiCity;
                    TripPlaces newtrip = list.FirstOrDefault(s => s.DepartureDate == CurrentPage.Date);
                    string destination = newtrip.DestinationStation.IATACode;
                    string origin = newtrip.OriginStation.IATACode;

                    // The returned trip must match the leg's origin and destination exactly. A
                    // null Availability or no matching trip gives a NotFound result instead of an
                    // exception.
                    Trip trip = BookingManager.Instance.Availability?.Trips.FirstOrDefault(s => s.Destination == destination && s.Origin == origin);


                    // These not-found returns clear IsRunning, as the other exits do.
                    if (trip == null)
                    {
                        IsRunning = false;
                        return new Result() { DidSucceed = false, ErrorCode = HttpStatusCode.NotFound.ToString() };

                    }
                    // Counts the flight dates that hold at least one non-null flight on the leg's
                    // route. A null FlightDates collection yields a null count, which is treated
                    // as zero below.
                    var couunt = trip.FlightDates?.Where(flightDate => flightDate != null && flightDate.Flights.Any(flight => flight != null && flight.Destination == destination && flight.Origin == origin)).Count();

                    if ((couunt ?? 0) == 0)
                    {
                        IsRunning = false;
                        return new Result() { DidSucceed = false, ErrorCode = HttpStatusCode.NotFound.ToString() };
                    }
                }
                else
                {

                    // For one-way and round trips, only the first trip (the outbound direction) is
                    // checked against the selected origin and destination. If Trips is empty, the
                    // indexer throws, and the exception is caught below.
                    string destination = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
                    string origin = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
                    // For example, if the first trip has three flight dates and only one of them
                    // has a flight from origin to destination, the count is 1 and the search
                    // succeeds. If none have such a flight, the count is 0 and the search returns
                    // NotFound.
                    var couunt = BookingManager.Instance.Availability?.Trips[0]?.FlightDates?.Where(flightDate => flightDate != null && flightDate.Flights.Any(flight => flight != null && flight.Destination == destination && flight.Origin == origin)).Count();

                    if ((couunt ?? 0) == 0)
                    {
                        IsRunning = false;
                        return new Result() { DidSucceed = false, ErrorCode = HttpStatusCode.NotFound.ToString() };
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading or from the route checks are reported, then converted to
                // the first error in the search response.
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Builds the regular availability request from the current booking. Currency and promotion
        /// codes, fare filters, criteria, passengers and the taxes setting are all filled in before
        /// it is returned.
        /// </summary>
        public SearchPayload BuildSearchPayload()
        {
            var originStationCode = BookingManager.Instance.Booking.SelectedOriginStation.IATACode;
            var destinationStationCode = BookingManager.Instance.Booking.SelectedDestinationStation.IATACode;
            var departureDate = BookingManager.Instance.Booking.DepartureDate;
            var returnDate = BookingManager.Instance.Booking.ReturnDate;
            var fareTypes = GoFareTypeCode.Instance.FareTypeCode;


            var departureCriteria = buildCriteraPayload(originStationCode, destinationStationCode, departureDate);
            var codes = buildCodesSearchPayload();
            var searchPayload = new SearchPayload();
            // Multi-city trips get one criterion per leg, in the order of GoBookingModel's leg
            // list. The outbound criterion built above is not added in this branch.
            if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
            {
                List<TripPlaces> list = GoBookingModel.Instance.ListofMultiCity;
                searchPayload = new SearchPayload
                {
                    Codes = codes,
                    FareFilters = new FareFiltersSearchPayload
                    {
                        Types = fareTypes,
                        ClassControl = 2
                    },
                };
                searchPayload.Criteria = new List<CriteriaPayload>();
                foreach (var trip in list)
                {
                    var depCriteria = buildCriteraPayload(trip.OriginStation.IATACode, trip.DestinationStation.IATACode, trip.DepartureDate);

                    searchPayload.Criteria.Add(depCriteria);
                }
            }
            else
            {
                // One-way and round trips start with the outbound criterion. A round trip then
                // appends the reverse route on the return date, so criteria order is outbound
                // first, then return.
                searchPayload = new SearchPayload
                {
                    Criteria = new List<CriteriaPayload> { departureCriteria },
                    Codes = codes,
                    FareFilters = new FareFiltersSearchPayload
                    {
                        Types = fareTypes,
                        ClassControl = 2
                    },
                };
                if (BookingManager.Instance.Booking.IsRoundTrip)
                {
                    var returnCriteria = buildCriteraPayload(destinationStationCode, originStationCode, returnDate);
                    searchPayload.Criteria.Add(returnCriteria);
                }
            }




            // Passengers are filled last, and through the shared helper, so this request carries
            // the same passenger types and resident country as the low-fare request.
            UpdatePassengers(searchPayload);

            searchPayload.TaxesAndFees = 2;

            return searchPayload;
        }

        /// <summary>
        /// Creates one air-travel criterion for a single origin, destination and date. Only a begin
        /// date is set.
        /// </summary>
        private CriteriaPayload buildCriteraPayload(string originStationCode,
                string destinationStationCode, DateTime date)
        {
            var stations = new StationSearchPayload
            {
                OriginStationCodes = new List<string> { originStationCode },
                DestinationStationCodes = new List<string> { destinationStationCode }
            };

            var dates = new DatesSearchPayload
            {
                BeginDate = new DateTime(date.Ticks, DateTimeKind.Unspecified),
            };

            var departureCriteria = new CriteriaPayload
            {
                Type = (int)CriteriaPayLoadType.AirTravel,
                Stations = stations,
                Dates = dates,
                // SSRs are requested when a discount code is set
                SsrCollectionsMode = (int)(string.IsNullOrEmpty(BookingManager.Instance.Booking.DiscountCode) ? SsrCollectionsSearchType.WithOutSsrs : SsrCollectionsSearchType.WithSsrs)
            };
            return departureCriteria;
        }

        /// <summary>
        /// Currency follows the origin station. The promotion code is null when none is set, the
        /// empty string for a BIN code, and otherwise the code unchanged.
        /// </summary>
        private CodesSearchPayload buildCodesSearchPayload()
        {
            var currencyCode = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
            var promoCode = !string.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode) ? CheckBinPromoCode(BookingManager.Instance.PriceSummary.PromotionCode) : null;
            //A BIN promocode is left out of the search request.

            var codes = new CodesSearchPayload
            {
                Currency = currencyCode,
                PromotionCode = promoCode
            };

            return codes;
        }

        /// <summary>
        /// Creates a new Passengers object on every call, replacing any earlier one, and then
        /// appends the positive passenger counts. It is used for both the regular and the low-fare
        /// payload.
        /// </summary>
        public void UpdatePassengers(SearchPayload searchPayload)
        {

            try
            {
                // A resident country is sent only when the excluded-countries tax setting is
                // enabled and GoHelper.CheckNullString accepts the user's selected country code. A
                // null code is still replaced by the empty string.
                if (GoResourceManager.GoInstance?.ExCountriesTax?.Enable == true && GoHelper.CheckNullString(GoResourceManager.GoInstance?.ExCountriesTax?.UserSelectedCountryCode))
                {
                    searchPayload.Passengers = new PassengerSearchPayload
                    {
                        Types = new List<PassengerTypeSearchPayload>(),
                        ResidentCountry = GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode ?? string.Empty
                    };
                }
                else
                {
                    searchPayload.Passengers = new PassengerSearchPayload { Types = new List<PassengerTypeSearchPayload>() };
                }

            }
            catch
            {
                // If reading the tax settings throws, the payload still gets an empty passenger
                // object, so the AddRange below always has a list to add to.
                searchPayload.Passengers = new PassengerSearchPayload { Types = new List<PassengerTypeSearchPayload>() };
            }

            var passengerTypes = GetPassengerTypeSearchPayload();


            if (passengerTypes?.Count > 0)
            {
                searchPayload.Passengers.Types.AddRange(passengerTypes);
            }
        }

        /// <summary>
        /// Builds the low-fare calendar request. Each leg asks for a range of days around its
        /// flight date, and the day counts come from the base class helpers.
        /// </summary>
        public override LowFareAvailabilityPayload BuildLowFareSearchPayLoad()
        {


            string setTrip = Application.Current.Properties["SelectedTrip"] as string;
            var payLoad = new LowFareAvailabilityPayload();
            payLoad.Criteria = new List<LowFareAvailabilityCriteriaPayload>();
            if (setTrip == "MultiCity")
            {

                for (int i = 0; i < GoBookingModel.Instance.ListofMultiCity.Count; i++)
                {
                    // Today's date is taken for each leg's own origin station, so the window
                    // limits follow that station's date. A missing station passes the empty
                    // string.
                    var dtnow = TimeZoneHelper.GetDateToday(GoBookingModel.Instance.ListofMultiCity[i]?.OriginStation?.IATACode ?? string.Empty);
                    var flightDate = GoBookingModel.Instance.ListofMultiCity[i].DepartureDate;

                    var daysBefore = CalculateDaysBefore(flightDate, dtnow);
                    // daysBefore is passed by reference, so CalculateDaysAfter may adjust it
                    // before it is used for the begin date below.
                    var daysAfter = CalculateDaysAfter(ref daysBefore);

                    // The window runs from flightDate minus daysBefore to flightDate plus
                    // daysAfter, marked as UTC. For example, a flight on the 10th with 3 days each
                    // side gives the 7th to the 13th.
                    DateTime beginDate = DateTime.SpecifyKind(flightDate.AddDays(-daysBefore),
                                       DateTimeKind.Utc);
                    DateTime endDate = DateTime.SpecifyKind(flightDate.AddDays(daysAfter),
                                       DateTimeKind.Utc);


                    // The computed window is stored on the leg itself, so later code can read each
                    // leg's low-fare range without rebuilding this payload.
                    GoBookingModel.Instance.ListofMultiCity[i].LowFareBeginDate = beginDate;
                    GoBookingModel.Instance.ListofMultiCity[i].LowFareEndDate = endDate;

                    // Filters get the same GetFilters result on every pass of the loop.
                    payLoad.Filters = GetFilters();



                    var departureCriteria = new LowFareAvailabilityCriteriaPayload
                    {
                        BeginDate = beginDate,
                        EndDate = endDate,
                        OriginStationCodes = new List<string> { GoBookingModel.Instance.ListofMultiCity[i].OriginStation?.IATACode },
                        DestinationStationCodes = new List<string> { GoBookingModel.Instance.ListofMultiCity[i].DestinationStation?.IATACode }
                    };
                    payLoad.Criteria.Add(departureCriteria);



                }

            }
            else
            {
                // For one-way and round trips, the day counts are measured from DepartureDate, but
                // the window is centred on SearchDepartureDate.
                var dtnow = TimeZoneHelper.GetDateToday(BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode ?? string.Empty);
                var flightDate = BookingManager.Instance.Booking.DepartureDate;
                var daysBefore = CalculateDaysBefore(flightDate, dtnow);
                var daysAfter = CalculateDaysAfter(ref daysBefore);

                DateTime beginDate = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchDepartureDate.AddDays(-daysBefore),
                                   DateTimeKind.Utc);
                DateTime endDate = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchDepartureDate.AddDays(daysAfter),
                                   DateTimeKind.Utc);

                // Creating Payload..
                payLoad = new LowFareAvailabilityPayload
                {
                    Filters = GetFilters(),
                    Criteria = new List<LowFareAvailabilityCriteriaPayload>
                    {
                        new LowFareAvailabilityCriteriaPayload
                          {
                              OriginStationCodes = new List<string> { BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode },
                              DestinationStationCodes = new List<string> { BookingManager.Instance?.Booking?.SelectedDestinationStation?.IATACode },
                              BeginDate = beginDate,
                              EndDate = endDate
                          }
                    },
                };
                if (BookingManager.Instance.Booking.IsRoundTrip)
                {

                    // For the return leg, the departure date stands in for today when the days
                    // before are counted, so the return window is measured back toward the
                    // outbound date.
                    var d = CalculateDaysBefore(BookingManager.Instance.Booking.SearchReturnDate, BookingManager.Instance.Booking.DepartureDate);
                    var daysAfter1 = CalculateDaysAfter(ref d);
                    DateTime beginDate1 = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchReturnDate.AddDays(-d),
                                       DateTimeKind.Utc);
                    DateTime minDate = DateTime.SpecifyKind(BookingManager.Instance.Booking.DepartureDate,
                                       DateTimeKind.Utc);
                    // The return window never begins before the departure date. For example, a
                    // departure on the 10th and a return on the 12th with 5 days before would
                    // start on the 7th, and this clamps it to the 10th.
                    beginDate1 = (beginDate1.Date < minDate) ? minDate : beginDate1;
                    DateTime endDate1 = DateTime.SpecifyKind(BookingManager.Instance.Booking.SearchReturnDate.AddDays(daysAfter1),
                                       DateTimeKind.Utc);

                    // The return criterion swaps the selected stations, flying from destination
                    // back to origin.
                    var returnCriteria = new LowFareAvailabilityCriteriaPayload
                    {
                        OriginStationCodes = new List<string> { BookingManager.Instance.Booking.SelectedDestinationStation.IATACode },
                        DestinationStationCodes = new List<string> { BookingManager.Instance.Booking.SelectedOriginStation.IATACode },
                        BeginDate = beginDate1,
                        EndDate = endDate1
                    };
                    payLoad.Criteria.Add(returnCriteria);
                }
            }

            // Passengers are filled after the criteria, through the same helper the regular search
            // uses.
            UpdatePassengers(payLoad);
            //Creating CodesPayload 

            payLoad.Codes = new LowFareAvailabilityCodeCriteriaPayload
            {
                Currency = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode
            };
            // A promotion code is added only when one is set. A BIN code becomes the empty string
            // here, not null as in the regular search codes.
            if (!string.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
            {
                payLoad.Codes.PromotionCode = CheckBinPromoCode(BookingManager.Instance.PriceSummary.PromotionCode);
            }

            return payLoad;
        }

        /// <summary>
        /// Sends the current promotion code as an employee number. On a confirmed employee match,
        /// it records the employee code and replaces the booking's promotion code with the code
        /// returned by the service.
        /// </summary>
        public async Task<Result> ValidatePromoCode()
        {
            try
            {
                // A missing PriceSummary or code sends the empty string, so the request is posted
                // even when no code is set.
                var response = await PostRequest(GoUrls.ValidatePromoCode, true, new { EmployeeNo = BookingManager.Instance?.PriceSummary?.PromotionCode ?? string.Empty }, false, false);

                if (response?.DidSucceed == true)
                {
                    var responseString = await response.ResponseObject.Content.ReadAsStringAsync();

                    if (responseString != null)
                    {
                        try
                        {
                            var responseItems = JsonConvert.DeserializeObject<ValidateEmployeeResponse>(responseString);

                            // Only an explicit IsSuccess of true applies the promotion. A response
                            // that deserialises but reports no success still returns DidSucceed
                            // true, without setting the flag.
                            if (responseItems?.ValidateEmployeeResult?.IsSuccess == true)
                            {
                                GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = true;
                                GoResourceManager.GoInstance.EmployeePromo.EmployeePromoCode = BookingManager.Instance.PriceSummary.PromotionCode;
                                GoResourceManager.GoInstance.EmployeePromo.BookingPromoCode = responseItems.ValidateEmployeeResult.Promocode;

                                // IMP: all fields in pricesummary are from setter and getters so edit carefully
                                BookingManager.Instance.PriceSummary.PromotionCode = responseItems.ValidateEmployeeResult.Promocode;
                            }

                            return new Result { DidSucceed = true };
                        }
                        catch
                        {
                            // A body that does not deserialise clears the flag and returns a
                            // failed result.
                            GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                            return new Result { DidSucceed = false };
                        }

                    }
                }
                else
                {
                    // An unsuccessful or null response clears the flag and returns a failed result
                    // that is not marked as a network problem.
                    GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                    return new Result { DidSucceed = false, ResponseObject = null, IsNetworkProblem = false };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Reached after a caught exception or a null body, and ends in the same cleared-flag,
            // failed result as the other failures.
            GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
            return new Result { DidSucceed = false, ResponseObject = null, IsNetworkProblem = false };
        }

        //Checking this promo code is Bin code or not.
        public string CheckBinPromoCode(string Promocode)
        {


            // An empty or null BIN list skips the comparison, and the input is returned unchanged.
            try
            {
                if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Count > 0)
                {
                    // Both codes are lowercased before comparing, so "ABC" in the list matches an
                    // input of "abc" and the method returns the empty string. A null input matches
                    // only an entry whose MainCode is null.
                    if (GoResourceManager.GoInstance?.BinPromoCodes?.PromoCodesList?.Any(x => x.MainCode?.ToLower() == Promocode?.ToLower()) == true)
                    {
                        //This is Bin Promocode return blank
                        return string.Empty;
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading the BIN list is reported, and the code is then
                // returned unchanged, as if it were not a BIN code.
                GoAppCenter.Instance.SendException(ex);
            }
            return Promocode;
        }
    }
}
