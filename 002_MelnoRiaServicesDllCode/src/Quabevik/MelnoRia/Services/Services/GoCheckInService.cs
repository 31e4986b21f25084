/*
 * Checks passengers in for the current journey and fetches boarding passes. PostCheckIn first asks
 * the booking API for the journey's check-in requirements. From them it builds one GraphQL
 * document holding a checkinBySegmentAdd mutation for each segment, posts it, and maps any failure
 * to a user message through the error message service. RetrieveBoardingPassesByJourney posts an
 * optional filter and hands the JSON reply to CheckInServiceHelper. Both public calls share the
 * inherited IsRunning flag: a call made while it is set returns success at once and does no work,
 * and their return paths clear it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Essentials;
using HtmlAgilityPack;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using GraphQlQuery = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GraphQlQuery;
using CheckinRequirements = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CheckinRequirements;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoCheckInService : CheckInService
    {
        /// <summary>
        /// Resolved once in the constructor; used to turn an error code such as
        /// custom:CheckInFailed into a Result carrying the user-facing message.
        /// </summary>
        private readonly IErrorMessageService _errorMessageService;

        public GoCheckInService()
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
        }

        public override async Task<Result> PostCheckIn()
        {
            // A skipped call reports DidSucceed true, so the caller cannot tell it apart from a
            // check-in that ran.
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var query = new GraphQlQuery();

            try
            {
                // constructCheckInBySegmentQuery throws PassengerCheckinException when any
                // passenger's requirements are invalid; that case is reported as the generic
                // check-in failure and sent to GoAppCenter.
                query = await constructCheckInBySegmentQuery();
            }
            catch (PassengerCheckinException ex)
            {
                Result result = new Result
                {
                    ErrorCode = "custom:CheckInFailed",
                    Severity = "Error",
                };
                // Only ErrorMessage and ErrorCode are taken from the mapped result; Severity is
                // always set to Error.
                var erroMessage = _errorMessageService.GetMessageAsResult(result);
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = erroMessage.ErrorMessage,
                    ErrorCode = erroMessage.ErrorCode,
                    Severity = "Error"
                };
            }
            // A null query means the check-in requirements request failed.
            if (query == null)
            {
                var failedResult = _errorMessageService.GetMessageAsResult(new Result
                {
                    ErrorCode = "custom:CheckInFailed",
                    Severity = "Error",
                });
                IsRunning = false;
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = failedResult.ErrorMessage,
                    ErrorCode = failedResult.ErrorCode,
                    Severity = "Error"
                };
            }
            // An empty query means no passenger had a requirements entry in any segment, so
            // nothing is posted and the call counts as a success.
            if (string.IsNullOrEmpty(query.Query))
            {
                IsRunning = false;
                return new Result() { DidSucceed = true};
            }
            var response = await PostRequest(Urls.GraphQlBaseUrl, true, query);
            var validationResultBoardingPass = await ValidateResponse(response);

            if (!validationResultBoardingPass.DidSucceed)
            {
                // result refers to the same object as validationResultBoardingPass, so the default
                // code written here is what GetMessageAsResult receives when the response had no
                // code.
                Result result = validationResultBoardingPass;
                if (validationResultBoardingPass != null)
                {
                    if(string.IsNullOrEmpty(validationResultBoardingPass?.ErrorCode))
                    result.ErrorCode = "custom:CheckInFailed";
                }
                // Unlike the other failure branches, the severity from the mapped result is passed
                // through.
                result = _errorMessageService.GetMessageAsResult(validationResultBoardingPass);
                IsRunning = false;
                return new Result
                {
                    DidSucceed = false,
                    ErrorMessage = result.ErrorMessage,
                    ErrorCode = result.ErrorCode,
                    Severity = result.Severity,
                };
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Builds one mutation per segment. For example, with segments S0 and S1, passengers P1 and
        /// P2 both having requirements, and no apps, the result is: mutation checkIn0 {
        /// checkinBySegmentAdd(segmentKey: "S0", request: { passengers:[{passengerKey: "P1"}
        /// {passengerKey: "P2"} ] } ) } followed by the same for checkIn1 and S1, each with a
        /// trailing space.
        /// </summary>
        private async Task<GraphQlQuery> constructCheckInBySegmentQuery()
        {
            GraphQlQuery query = new GraphQlQuery();
            Journey journey = CheckInManager.Instance.Journey;
            var conditionalProcessApps = string.Empty;

            // If the requirements call fails, no query is built and null is returned.
            var checkInRequirementResult = await GetCheckInRequirements(journey);
            if (!checkInRequirementResult.DidSucceed)
                return null;
            var checkinRequirements = checkInRequirementResult.ResponseObject;
            // The index i becomes the operation name suffix, so every mutation in the document has
            // a distinct name.
            for (var i = 0; i < journey.Segments.Items.Count; i++)
            {
                var passengerSelect = string.Empty;
                foreach (var passengerKey in CheckInManager.Instance.PassengerKeys)
                {
                    // Passengers is searched by value. When nothing matches, FirstOrDefault
                    // returns a default KeyValuePair whose Value is null.
                    var checkinPassengerRequirements = checkinRequirements?.Passengers
                        ?.FirstOrDefault(x => x.Value.PassengerKey == passengerKey).Value;
                    // A single invalid passenger aborts the whole query, including all other
                    // passengers and segments.
                    if (checkinPassengerRequirements != null && checkinPassengerRequirements.IsValid == false)
                    {
                        throw new PassengerCheckinException("Cannot checkin due to invalid checkin requirements",
                            checkinPassengerRequirements);
                    }

                    // Passengers that have no requirements entry are left out of the mutation.
                    if (checkinPassengerRequirements == null)
                        continue;

                    try
                    {
                        // processApps: true is added when apps are configured and the booking's
                        // check-in journey with the same SellKey has any international segment.
                        // The test is made per journey, so it gives the same answer for every
                        // segment. A null anywhere in the chain compares unequal to true.
                        if (ConfigurationHelper.HasApps && BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Find(j => j.Journey.SellKey == journey.SellKey)?.Journey?.Segments?.Items?.Any(k => k.International) == true)
                            passengerSelect += "{passengerKey: \"" + passengerKey + "\",processApps: true} ";
                        else
                            passengerSelect += "{passengerKey: \"" + passengerKey + "\"} ";
                    }
                    catch(Exception ex)
                    {
                        // If the lookup throws, the passenger is still included, without
                        // processApps.
                        GoAppCenter.Instance.SendException(ex);
                        passengerSelect += "{passengerKey: \"" + passengerKey + "\"} ";
                    }
                }
                // A segment in which no passenger qualified gets no mutation.
                if (!string.IsNullOrEmpty(passengerSelect))
                {
                    // Doubled braces in the format string produce literal braces in the GraphQL
                    // text.
                    string checkInBySegmentKey = string.Format(
                        "mutation checkIn{0} {{ checkinBySegmentAdd(segmentKey: \"{1}\", request: {{ passengers:[{2}] }} ) }}",
                        i, journey.Segments.Items[i].SellKey, passengerSelect);
                    conditionalProcessApps += checkInBySegmentKey + " ";
                }
            }
            query.Query = conditionalProcessApps;
            return query;
        }

        /// <summary>
        /// Fails when validation fails, when parsing throws, or when the JSON has no top-level
        /// property.
        /// </summary>
        private async Task<Result<CheckinRequirements>> GetCheckInRequirements(Journey journey)
        {
            string url = Urls.BookingCheckIn + "/journey/" + journey.SellKey + "/requirements";

            Result<HttpResponseMessage> response = await GetRequest(url, true, null, true);

            Result vr = await ValidateResponse(response);
            if (!vr.DidSucceed)
                return new Result<CheckinRequirements>() { DidSucceed = false };

            try
            {
                var data = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync());
                // Takes the value of the first top-level property; for example, for {"data":
                // {...}} it is the object under data, which is then mapped to CheckinRequirements.
                var requirements = data?.Children().FirstOrDefault()?.Children().FirstOrDefault();
                if (requirements != null)
                {
                    var checkinRequirements = requirements.ToObject<CheckinRequirements>();
                    return new Result<CheckinRequirements>() { DidSucceed = true, ResponseObject = checkinRequirements };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<CheckinRequirements>() { DidSucceed = false };
            }

            return new Result<CheckinRequirements>() { DidSucceed = false };
        }

        public override async Task<Result> RetrieveBoardingPassesByJourney(string journeySellKey, bool shouldRetrieveAll = false)
        {
            // As in PostCheckIn, a concurrent call leaves IsRunning to the call already running.
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }
            IsRunning = true;            

            var url = Urls.BoardingPassByJourney + "/" + journeySellKey;
            // When shouldRetrieveAll is true no body is sent; otherwise the body is the filter
            // built by ConstructBoardingPassFilterRequest.
            var content = shouldRetrieveAll ? null : ConstructBoardingPassFilterRequest();

            var boardingPassResult = await PostRequest(url, true, content);
            var validationResult = await ValidateResponse(boardingPassResult);

            if (!validationResult.DidSucceed)
            {
                IsRunning = false;
                // The validation failure is returned unchanged, without going through the error
                // message service.
                return validationResult;
            }

            try
            {
                var response = await boardingPassResult.ResponseObject.Content.ReadAsStringAsync();
                CheckInServiceHelper c = new CheckInServiceHelper();
                // Nothing from the parse is returned, so the Result only signals whether parsing
                // succeeded.
                c.ParseBoardingPassesByJourney(JObject.Parse(response));                
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                // When parsing fails, the error is taken from the same HTTP response through
                // GetFirstError.
                return await GetFirstError(boardingPassResult.ResponseObject);
            }

            IsRunning = false;
            return new Result { DidSucceed = true };
        }

        protected virtual async Task<Result> ValidateResponse(Result<HttpResponseMessage> response, bool allowEmpty = false)
        {
            var responseObject = response?.ResponseObject;

            // Network problems are handled first: the incoming result is marked failed and
            // converted without its status code being read.
            if (response.IsNetworkProblem)
            {
                response.DidSucceed = false;
                return response.ToResult();
            }

            if (!response.ResponseObject.IsSuccessStatusCode)
            {
                var errorResult = await GetFirstError(response.ResponseObject);

                // For 404, the status name NotFound replaces both the code and the message; the
                // other fields still come from GetFirstError.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        IsNetworkProblem = errorResult.IsNetworkProblem,
                        ErrorCode = response.ResponseObject.StatusCode.ToString(),
                        ErrorMessage = response.ResponseObject.StatusCode.ToString(),
                        Exception = errorResult.Exception,
                        ErrorType = errorResult.ErrorType,
                        OriginalMessage = errorResult.OriginalMessage
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        IsNetworkProblem = errorResult.IsNetworkProblem,
                        ErrorCode = errorResult.ErrorCode,
                        ErrorMessage = errorResult.ErrorMessage,
                        Exception = errorResult.Exception,
                        ErrorType = errorResult.ErrorType,
                        OriginalMessage = errorResult.OriginalMessage
                    };
                }
            }
            else if (response.ResponseObject.StatusCode != HttpStatusCode.NoContent
                     && response.ResponseObject.Content == null
                     && !allowEmpty)
            {
                // A successful status other than 204 with null content is a failure unless
                // allowEmpty is set. This branch also clears the shared IsRunning flag.
                IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = AppResources.ResponseContentIsNull };
            }

            // On success the HttpResponseMessage is attached, so callers that need the body can
            // read it from the returned Result.
            var validationResult = new Result { DidSucceed = true };
            if (response.ResponseObject != null)
            {
                validationResult.ResponseObject = response.ResponseObject;
            }
            return validationResult;
        }
    }
}
