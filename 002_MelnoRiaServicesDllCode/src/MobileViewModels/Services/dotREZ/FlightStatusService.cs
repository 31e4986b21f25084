/*
 * Looks up flight status in two stages. First it runs a simple trip search built from the
 * selections held by the flight status manager. Then it sends one status request for each distinct
 * leg key found in the returned journeys. The journeys and the parsed statuses go together to a
 * FlightStatusHelper, whose ParseAndLoad result becomes the call's outcome. The IsRunning flag
 * keeps calls from overlapping.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class FlightStatusService : NetworkService, IFlightStatusService
    {
        /// <summary>
        /// Filled on the first read of Instance from the Xamarin.Forms DependencyService and reused
        /// after that; if the lookup yields null, it is retried on the next read.
        /// </summary>
        static IFlightStatusService _instance;
        public static IFlightStatusService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = DependencyService.Get<IFlightStatusService>();
                }

                return _instance;
            }
        }

        public virtual async Task<Result> GetFlightStatus()
        {
            // A call made while another is in progress returns success at once and fetches
            // nothing, so callers cannot tell it from a finished refresh.
            if (IsRunning)
            {
                return new Result()
                {
                    DidSucceed = true
                };
            }

            IsRunning = true;

            try
            {
            var q = new UriQueryCollection();

            // A city search sends origin and destination IATA codes. Otherwise the flight number
            // is paired with the carrier code read from the application resources.
            if (FlightStatusManager.Instance.IsSearchByCities)
            {
                q.Add("request.origin", FlightStatusManager.Instance.SelectedOriginStation.IATACode);
                q.Add("request.destination", FlightStatusManager.Instance.SelectedDestinationStation.IATACode);
            }
            else
            {
                q.Add("request.identifier", FlightStatusManager.Instance.FlightNumber);
                q.Add("request.carrierCode", (string)Application.Current.Resources["CarrierCode"]);
            }

            q.Add("request.flightType", FlightStatusManager.Instance.FlightType.ToString());
            // Only the calendar day is sent; any time of day in DepartureDate is dropped by the
            // format.
            q.Add("request.beginDate", FlightStatusManager.Instance.DepartureDate.ToString("yyyy-MM-dd"));

            var travelInfoSimpleResponse = await GetRequest(Urls.TripInfoSimple, true, q, true);

            // The second argument is false. The shown code does not reveal what that choice
            // changes in the validation. A failed validation is returned to the caller unchanged.
            var validation = await ValidateResponse(travelInfoSimpleResponse, false);
            if (!validation.DidSucceed)
            {
                IsRunning = false;
                return validation;
            }

            List<TripInfoSimpleInventoryJourney> inventoryJourneys;

            try
            {
                var string_result = await travelInfoSimpleResponse.ResponseObject.Content.ReadAsStringAsync();

                var result = JObject.Parse(string_result);

                var data = result["data"];

                // Only the first element under "data" is read; any later elements are ignored.
                var dataResult = data?.FirstOrDefault();

                inventoryJourneys = dataResult?["journeys"]?.ToObject<List<TripInfoSimpleInventoryJourney>>();
            }
            catch (Exception ex)
            {
                // Read or parse failures are reported, then replaced by the first error found in
                // the same HTTP response.
                GoAppCenter.Instance.SendException(ex);

                IsRunning = false;
                return await GetFirstError(travelInfoSimpleResponse.ResponseObject);
            }

            // A missing or empty journey list counts as a failure and returns the localized
            // no-information message.
            if (inventoryJourneys == null || !inventoryJourneys.Any())
            {
                IsRunning = false;
                return new Result()
                {
                    DidSucceed = false,
                    ErrorMessage = AppResources.NoTravelInformationWasReturned,
                };
            }

            // The set keeps each leg key once, so a leg shared by several journeys or segments is
            // requested only once. Journeys or segments with null collections are skipped, as are
            // legs with empty keys.
            var hashSet = new HashSet<string>();

            foreach (var journey in inventoryJourneys.Where(j => j.Segments != null))
            {
                foreach (var segment in journey.Segments.Where(s => s.Legs != null))
                {
                    foreach (var leg in segment.Legs.Where(l => !string.IsNullOrEmpty(l.Key)))
                    {
                        hashSet.Add(leg.Key);
                    }
                }
            }

            var helper = new FlightStatusHelper();

            var responses = await getStatusInfo(hashSet.ToList());
            var statuses = await getNonNullDataFromResponses(responses);

            // ParseAndLoad receives the full journey list, even if some status requests failed.
            var didSucceed = helper.ParseAndLoad(inventoryJourneys, statuses);

            IsRunning = false;

            return new Result()
            {
                DidSucceed = didSucceed
            };
            }
            finally
            {
                // The finally block clears the flag on every exit, including exceptions thrown by
                // the requests or the helper.
                IsRunning = false;
            }
        }

        /// <summary>
        /// Keeps only successful responses that have content and deserializes each "data" node into
        /// a TravelStatus. Any response that fails to read or parse is reported and skipped, so the
        /// list can be shorter than the number of requests.
        /// </summary>
        async Task<List<TravelStatus>> getNonNullDataFromResponses(List<Result<HttpResponseMessage>> responses)
        {
            var statuses = new List<TravelStatus>();
            var valid = responses.Where(or => or.DidSucceed && or.ResponseObject?.Content != null);

            foreach (var response in valid)
            {
                try
                {
                    var string_result = await response.ResponseObject.Content.ReadAsStringAsync();

                    var result = JObject.Parse(string_result);

                    var data = result["data"];

                    var dataResult = data?.ToObject<TravelStatus>();

                    if (dataResult != null)
                    {
                        statuses.Add(dataResult);
                    }
                }
                catch(Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }

            }

            return statuses;
        }

        async Task<List<Result<HttpResponseMessage>>> getStatusInfo(List<string> keys)
        {
            // With no keys, this returns one successful placeholder with a null response. The
            // caller's filter drops it, leaving an empty status list.
            if (keys == null || !keys.Any())
            {
                return new List<Result<HttpResponseMessage>>()
                {
                    new Result<HttpResponseMessage>()
                    {
                        ResponseObject = null,
                        DidSucceed = true,
                    }
                };
            }

            var requests = new List<HttpRequestMessage>();

            foreach (var key in keys)
            {
                // Each leg key is inserted into the TripInfoStatus URL template, giving one GET
                // request per key.
                requests.Add(BuildRequest(string.Format(Urls.TripInfoStatus, key), null, null, false, null));
            }

            var responses = await SendMultipleRequests(requests, true);
            // A null batch result becomes one failed placeholder. That placeholder is also
            // filtered out downstream, so ParseAndLoad still runs with no statuses.
            if (responses == null)
            {
                return new List<Result<HttpResponseMessage>>()
                {
                    new Result<HttpResponseMessage>()
                    {
                        ResponseObject = null,
                        DidSucceed = false,
                    }
                };
            }

            return responses;
        }
    }
}
