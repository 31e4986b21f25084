using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.CheckIn;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using GraphQlQuery = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GraphQlQuery;
using BoardingPassFilterRequest = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPassFilterRequest;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class CheckInService : NetworkService, ICheckInService
    {
        #region Properties

        /// <summary>
        /// Interface for the CheckInService to support the shared implementations between platforms
        /// </summary>
        private static ICheckInService _instance;

        /// <summary>
        /// Property used for accessing the singleton instance
        /// </summary>
        public static ICheckInService Instance => _instance ?? (_instance = DependencyService.Get<ICheckInService>());

        /// <summary>
        /// Used for resolving error messages
        /// </summary>
        private readonly IErrorMessageService _errorMessageService;

        #endregion //Properties

        public CheckInService()
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
        }

        /// <summary>
        /// Call for our GraphQL API to retrieve all boarding passes by constructing a query using our CheckInJourneys
        /// that will be in BookingManager
        /// 
        /// Parses and loads the Json using our CheckInServiceHelper under MobileViewModels/Utilities/Helpers
        /// </summary>
        /// <returns>A Result query</returns>
        public virtual async Task<Result> RetrieveUserBoardingPasses()
        {
            // A call made while another is in flight returns success without retrieving anything;
            // the flag is set before the first await, so a later call sees it.
            if (IsRunning) return new Result { DidSucceed = true };
            IsRunning = true;

            var query = constructUserBoardingPassesQuery();

            // An empty query means there is nothing to fetch: there are no bookings or no
            // checked-in passengers. This counts as success and no request is sent.
            if (string.IsNullOrEmpty(query.Query))
            {
                IsRunning = false;
                return new Result { DidSucceed = true };
            }

            var response = await PostRequest(Urls.GraphQlBaseUrl, true, query);
            var validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed)
            {
                IsRunning = false;
                return validateResult;
            }

            try
            {
                var contentString = await response.ResponseObject.Content.ReadAsStringAsync();

                var helper = new CheckInServiceHelper();

                helper.ParseUserBoardingPasses(JObject.Parse(contentString));
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                // Parse failures are reported and mapped to the response's first error instead of
                // the exception.
                return await GetFirstError(response.ResponseObject);
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }
        
        /// <summary>
        /// Builds a graphql query with single boarding pass by sellkey
        /// </summary>
        /// <param name="journeySellKey">Sell key for particular journey and segment</param>
        /// <param name="shouldRetrieveAll">To retrieve all bording passes</param>
        /// <returns>A Result for boarding pass</returns>
        public virtual async Task<Result> RetrieveBoardingPassesByJourney(string journeySellKey, bool shouldRetrieveAll = false)
        {
            // As in the other methods, a call made while another is in flight returns success
            // without retrieving anything and leaves the flag to the running call.
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }
            IsRunning = true;

            var url = Urls.BoardingPassByJourney + "/" + journeySellKey;

            // Sending a null body asks for every boarding pass on the journey. Otherwise the
            // request is filtered to the current check-in segments and passengers.
            var response = await PostRequest(url, true, shouldRetrieveAll ? null: ConstructBoardingPassFilterRequest());
            var validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed)
            {   
                IsRunning = false;
                return validateResult;
            }

            try
            {
                var contentString = await response.ResponseObject.Content.ReadAsStringAsync();
                var helper = new CheckInServiceHelper();

                helper.ParseBoardingPassesByJourney(JObject.Parse(contentString));

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Handles calling the EndPoint to check in
        /// </summary>
        /// <returns>A Task resulting from the operation checkinBySegment</returns>
        public virtual async Task<Result> PostCheckIn()
        {
            if (IsRunning) return new Result { DidSucceed = true };
            IsRunning = true;

            GraphQlQuery query = new GraphQlQuery();

            try
            {
                // An invalid check-in requirement is thrown while the query is being built. It is
                // caught here and reported with the "custom:CheckInFailed" message, and no request
                // is sent.
                query = constructCheckInBySegmentQuery();
            }
            catch (PassengerCheckinException ex)
            {
                GoAppCenter.Instance.SendException(ex);
                var passengerCheckinError = new Result
                {
                    ErrorCode = "custom:CheckInFailed",
                    Severity = "Error"
                };

                var result = _errorMessageService.GetMessageAsResult(passengerCheckinError);

                IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = result.ErrorMessage, ErrorCode = result.ErrorCode, Severity = "Error" };
            }

            // No segment produced any passengers, so nothing was sent; this is reported as
            // success.
            if (string.IsNullOrEmpty(query.Query))
            {
                IsRunning = false;
                return new Result { DidSucceed = true };
            }

            var response = await PostRequest(Urls.GraphQlBaseUrl, true, query);
            var validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed)
            {
                // A failure without an error code gets the generic check-in code, so the error
                // message service always has a key to resolve.
                if (string.IsNullOrEmpty(validateResult?.ErrorCode))
                {
                    validateResult.ErrorCode = "custom:CheckInFailed";
                }
                Result checkinServiceError = _errorMessageService.GetMessageAsResult(validateResult);

                IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = checkinServiceError.ErrorMessage, ErrorCode = checkinServiceError.ErrorCode, Severity = checkinServiceError.Severity };
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        #region Private
        
        /// <summary>
        /// Constructs a checkinBySegment graphql query based upon each journey in our CheckInManager
        /// </summary>
        /// <returns>A retquest to be passed to our GraphQL API</returns>
        private GraphQlQuery constructCheckInBySegmentQuery()
        {
            string requestString = string.Empty;
            var journey = CheckInManager.Instance.Journey;
            var checkinRequirements = BookingManager.Instance.CheckinRequirements;

            // One mutation is built per segment, named with the segment index, so the operation
            // names stay unique within the combined document.
            for (int i = 0; i < journey.Segments.Items.Count; i++)
            {
                var passengerRequestString = string.Empty;

                foreach (var passengerKey in CheckInManager.Instance.PassengerKeys)
                {
                    // Need to go through the checkin requirements validating that there are no warnings present for the given passenger
                    if (checkinRequirements != null)
                    {
                        // Requirements are matched across all entries by passenger key, and the
                        // first match is used.
                        var passengerKeyRequirement = checkinRequirements.Values.SelectMany(x => x.Passengers)
                            .FirstOrDefault(x => x.Value.PassengerKey == passengerKey).Value;
                        
                        // A requirement was found for the key - checkin should be invalid for this now
                        if (passengerKeyRequirement != null && passengerKeyRequirement.IsValid == false)
                        {
                            // Throw an exception to be handled by posting a check in, as opposed to a seat assignment change
                            throw new PassengerCheckinException("Cannot checkin due to invalid checkin requirements", passengerKeyRequirement);
                        }

                        // When requirements are present, a passenger with no matching requirement
                        // entry is skipped. When the requirements are null, every passenger key is
                        // included.
                        if (passengerKeyRequirement == null) continue;
                    }

                    passengerRequestString += "{passengerKey: \"" + passengerKey + "\"} ";
                }

                if (!string.IsNullOrEmpty(passengerRequestString))
                {
                    // The doubled braces are literal GraphQL braces inside string.Format. The
                    // passenger key and sell key are inserted without escaping.
                    var currentRequest = string.Format(
                        "mutation checkIn{0} {{ checkinBySegmentAdd(" +
                        "segmentKey: \"{1}\"," +
                        " request: {{" +
                        " passengers:[{2}]" +
                        " }} ) }}", i, journey.Segments.Items[i].SellKey, passengerRequestString);
                    requestString += currentRequest + " ";
                }
            }

            return new GraphQlQuery
            {
                Query = requestString
            };
        }
        
        /// <summary>
        /// Constructs a boardingPassByJourney graphql query based upon each journey in our CheckInManager
        /// </summary>
        /// <returns>A request to be passed to our GraphQL API</returns>
        private GraphQlQuery constructUserBoardingPassesQuery()
        {
            var requestString = new StringBuilder();

            int i = 0;
            var isBookingAssigned = false;

            var journeyKeys = new List<string>();

            var journeys = UserManager.Instance.Bookings?.BookingData;

            if (journeys == null)
            {
                return new GraphQlQuery();
            }

            BoardingPassManager.Instance.BoardingPassesJourneyKeys = new List<string>();

            foreach (var booking in journeys)
            {
                isBookingAssigned = false;

                // Journeys that have already arrived are removed from the stored booking itself,
                // not only from the query, so they also disappear from later reads.
                booking.CheckInJourneys.RemoveAll(x => x.StandardTimeOfArrival.ToLocalTime() <= DateTime.Now);

                foreach (var journey in booking.CheckInJourneys)
                {
                    var passengerKeys = new StringBuilder();
                    var segmentKeys = new StringBuilder();

                    // Checked-in passengers are taken only from the journey's first segment. Their
                    // keys are then requested for every segment of the journey.
                    var segment = journey.Journey.Segments.Items.FirstOrDefault();

                    if (segment != null)
                    {
                        foreach (var passenger in segment.PassengerSegments)
                        {
                            if (passenger.LiftStatus == LiftStatus.CheckedIn)
                            {
                                passengerKeys.Append("\"" + passenger.PassengerKey + "\" ");
                            }
                        }
                    }

                    foreach (var seg in journey.Journey.Segments.Items)
                    {
                        // Segment keys are added only when at least one passenger is checked in,
                        // so an empty segment list means the journey is skipped.
                        if (!string.IsNullOrEmpty(passengerKeys.ToString()))
                        {
                            segmentKeys.Append("\"" + seg.SellKey + "\" ");
                        }
                    }

                    if (!string.IsNullOrEmpty(segmentKeys.ToString()))
                    {
                        // A bookingRetrieve mutation is emitted once per booking, before that
                        // booking's first boarding pass query, and only if the booking has a
                        // journey that qualifies.
                        if (!isBookingAssigned)
                        {
                            var bookingString = string.Format("mutation bookingRetrieve{0} {{ bookingRetrieve(request:{{ firstName:\"{1}\", lastName:\"{2}\", recordLocator:\"{3}\" }}){{ journeys {{ journeyKey }} }} }}",
                                                                         i, escapeGraphQlString(booking.BookingContact.FirstName), escapeGraphQlString(booking.BookingContact.LastName), escapeGraphQlString(booking.RecordLocator));
                            requestString.Append(bookingString + " ");
                            isBookingAssigned = true;
                        }

                        // The counter i is shared by the bookingRetrieve and boardingPassByJourney
                        // operation names. It only increases after a boarding pass query is added,
                        // so the names stay unique.
                        var currentRequestString = string.Format("query boardingPassByJourney{0} {{ boardingPassByJourney(journeyKey: \"{1}\", request: {{passengerKeys: [{2}], segmentKeys: [{3}]}}) {{ ...BoardingPassesCollection }} }}",
                                                                 i, journey.Journey.SellKey, passengerKeys.ToString(), segmentKeys.ToString());
                        // journeyKeys follows the same order as the boarding pass queries. It is
                        // published to BoardingPassManager only when the query is non-empty;
                        // otherwise the list stays as the empty one set earlier.
                        journeyKeys.Add(journey.Journey.SellKey);
                        requestString.Append(currentRequestString + " ");
                        i++;
                    }
                }
            }

            if (!string.IsNullOrEmpty(requestString.ToString()))
            {
                BoardingPassManager.Instance.BoardingPassesJourneyKeys = journeyKeys;
                // The shared fragment definitions are appended once, at the end, because every
                // query spreads BoardingPassesCollection.
                requestString.Append(GraphQlConstants.BoardingPassByJourneyFragments);
            }

            return new GraphQlQuery
            {
                Query = requestString.ToString()
            };
        }

        /// <summary>
        /// Escapes a value for use inside a quoted GraphQL string literal
        /// </summary>
        /// <param name="value">The value to escape</param>
        /// <returns>The escaped value</returns>
        private static string escapeGraphQlString(string value)
        {
            // Backslashes are escaped first, so the backslashes added for quotes are not doubled
            // again. A null value stays null.
            return value?.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
        #endregion

        /// <summary>
        /// This function sets the appropriate SegmentKeys and PassengerKeys list while
        /// constructing the payload for the request.
        /// </summary>
        /// <returns>Returns Payload model</returns>
        public virtual BoardingPassFilterRequest ConstructBoardingPassFilterRequest()
        {
            var segmentKeysList = CheckInManager.Instance.Journey?.Segments?.Items?.Select(x => x.SellKey)?.ToList() ?? new List<string>();
            var checkInPassengerKeys = CheckInManager.Instance.PassengerKeys ?? new List<string>();

            return new BoardingPassFilterRequest
            {
                SegmentKeys = segmentKeysList?.Count > 0 ? segmentKeysList : null,
                PassengerKeys = checkInPassengerKeys?.Count > 0 ? checkInPassengerKeys : null
            };
        }
        /// <summary>
        /// This function sets the appropriate passenger keys while
        /// constructing the payload for the request.
        /// </summary>
        /// <returns>Returns Payload model</returns>
        private CheckInPayload buildPayloadModel()
        {
            var payload = new CheckInPayload();
            var passengerPaylodList = new List<CheckInPassengerPayload>();

            foreach (var passengerKey in CheckInManager.Instance.PassengerKeys)
            {
                var passengerKeyPayload = new CheckInPassengerPayload { PassengerKey = passengerKey };
                passengerPaylodList.Add(passengerKeyPayload);
            }

            payload.Passengers.AddRange(passengerPaylodList);
            return payload;
        }

    }
}
