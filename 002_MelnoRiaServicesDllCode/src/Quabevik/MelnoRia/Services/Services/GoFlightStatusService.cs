/*
 * Fetches flight-status and time-zone data from web endpoints and caches the parsed lists on
 * GoResourceManager.GoInstance for other code to read. GetFlightStatus builds its query from
 * FlightStatusManager.Instance, searching either by origin and destination stations or by flight
 * number and carrier code. It first loads time zones when the cached list is empty. Both fetches
 * read the JSON "data" array into model lists and succeed only when the list holds at least one
 * entry. ChangeTimeZoneInternationalSector shifts leg times at international stations by an offset
 * derived from each station's time zone code, and Instance resolves the service through
 * DependencyService.
 */
namespace Quabevik.MelnoRia.Services.Services
{
    using global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Quabevik.MelnoRia.Services.GoConstants;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Services.Interfaces;
    using Quabevik.MelnoRia.Services.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    /// <summary>
    /// Flight status service.
    /// </summary>
    public class GoFlightStatusService : NetworkService, IGoFlightStatusService
    {

      
        #region Public Methods

        /// <summary>
        /// Gets FlightStatus
        /// </summary>
        /// <returns>The FlightStatus</returns>
        public async Task<Result> GetFlightStatus()
        {
            // IsRunning is set here and cleared on every return path inside the try and catch
            // below.
            IsRunning = true;
            // Time zones are fetched only when the cached list exists and is empty; if TimeZones
            // is null, ?.Count gives null, the comparison is false and nothing is fetched. The
            // fetch's result is not checked.
            if (GoResourceManager.GoInstance.TimeZones?.Count == 0)
            {
                await GetTimeZones();
            }
            var queryString = new UriQueryCollection();
            var urlData = string.Empty;
            // The query is built by hand, e.g. "BeginDate=yyyy-MM-dd&OriginStations=<origin
            // IATA>&DestinationStations=<destination IATA>" for a city search, or
            // "BeginDate=yyyy-MM-dd&identifier=<flight number>&carrierCode=<code>" otherwise.
            urlData = "BeginDate=" + FlightStatusManager.Instance.DepartureDate.ToString("yyyy-MM-dd");

            if (FlightStatusManager.Instance.IsSearchByCities)
            {
                urlData = urlData + "&OriginStations=" + FlightStatusManager.Instance.SelectedOriginStation.IATACode;
                urlData = urlData + "&DestinationStations=" + FlightStatusManager.Instance.SelectedDestinationStation.IATACode;
            }
            else
            {
                urlData = urlData + "&identifier=" + FlightStatusManager.Instance.FlightNumber;
                // The carrier code comes from the Xamarin.Forms application resource dictionary
                // under the key "CarrierCode".
                urlData = urlData + "&carrierCode=" + Xamarin.Forms.Application.Current.Resources["CarrierCode"];
            }
            var checkInResult = await GetRequest(Quabevik.MelnoRia.Services.GoConstants.GoUrls.FlightStatus + urlData);
            try
            {
                // A 404 ends the call as a failure with a null ResponseObject. Any other status
                // goes on to parsing, and a body that is not a JSON object throws and lands in the
                // catch.
                if (checkInResult.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    IsRunning = false;
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                var responseData = JObject.Parse(await checkInResult.ResponseObject.Content.ReadAsStringAsync());
                var data = responseData["data"];

                var FlightStatusJourneys = new List<FlightStatusJourney>();
                // A missing "data" key leaves the list empty, and the count check below turns that
                // into a failure result.
                if (data != null)
                {
                    FlightStatusJourneys = data.ToObject<List<FlightStatusJourney>>();
                }
                // Only a non-empty list replaces GoFlightStatusJourneys; on failure the journeys
                // cached earlier stay in place.
                if (FlightStatusJourneys.Count > 0)
                {

                    GoResourceManager.GoInstance.GoFlightStatusJourneys = FlightStatusJourneys;
                    IsRunning = false;
                    return new Result { DidSucceed = true };
                }
                IsRunning = false;
                return new Result { DidSucceed = false };


            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return new Result { DidSucceed = false };
            }
        }

        /// <summary>
        /// Gets Time ZOne.
        /// </summary>
        /// <returns>The Zones.</returns>
        public async Task<Result> GetTimeZones()
        {
            try
            {
                // The request here runs inside the try, so any exception is reported and ends in
                // the DidSucceed = false result at the end.
                var WebResult = await GetRequest(GoUrls.GetTimeZone);

                if (WebResult != null)
                {
                    string ResponseMessage = await WebResult?.ResponseObject?.Content?.ReadAsStringAsync();
                    if (ResponseMessage != null)
                    {
                        var responseData = JObject.Parse(ResponseMessage);
                        var data = responseData["data"];

                        List<global::MelnoRia.Services.DllCode.MobileServices.Models.TimeZone> FlightStatusJourneys = new List<global::MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>();
                        if (data != null)
                        {
                            FlightStatusJourneys = data.ToObject<List<global::MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>>();
                        }
                        // Only a non-empty list replaces the cached TimeZones; otherwise the old
                        // cache is kept and false is returned.
                        if (FlightStatusJourneys.Count > 0)
                        {
                            GoResourceManager.GoInstance.TimeZones = FlightStatusJourneys;

                            return new Result { DidSucceed = true };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false };
        }

        /// <summary>
        /// To Change Time Zone.
        /// </summary>
        public List<FlightStatusJourney> ChangeTimeZoneInternationalSector(List<FlightStatusJourney> FlightStatusJourneys)
        {
            // Journeys are collected into a new list, but their legs are changed in place, so the
            // caller's input journeys carry the shifted times too.
            List<FlightStatusJourney> flightStatusJourneys = new List<FlightStatusJourney>();
            try
            {
                foreach (FlightStatusJourney journey in FlightStatusJourneys)
                {
                    if (journey?.Segments?.Any() == true)
                    {
                        foreach (FlightLeg leg in journey.Segments.SelectMany(x => x.Legs))
                        {
                            // Departure times (ATD, ETD) use the origin's offset and arrival times
                            // (ATA, ETA) the destination's; at stations that are not international
                            // the times are left as they are.
                            if (Quabevik.MelnoRia.Services.Helpers.GoHelper.CheckStationIsInternational(leg.Origin))
                            {
                                // The offset in minutes is the station zone's standard variation
                                // minus 330. Example: a variation of 240 gives 240 − 330 = −90, so
                                // an ETD of 10:00 becomes 08:30.
                                int timeDifference = Quabevik.MelnoRia.Services.Helpers.GoHelper.FetchTimeStandardVariationFromTimeZoneCode(Quabevik.MelnoRia.Services.Helpers.GoHelper.FetchStationData(leg.Origin).TimeZoneCode) - 330;
                                // Null times stay null; only values that are set are shifted.
                                if (leg.ATD != null)
                                {
                                    leg.ATD = leg.ATD.Value.AddMinutes(timeDifference);
                                }
                                if (leg.ETD != null)
                                {
                                    leg.ETD = leg.ETD.Value.AddMinutes(timeDifference);
                                }
                            }
                            if (Quabevik.MelnoRia.Services.Helpers.GoHelper.CheckStationIsInternational(leg.Destination))
                            {
                                int timeDifference = Quabevik.MelnoRia.Services.Helpers.GoHelper.FetchTimeStandardVariationFromTimeZoneCode(Quabevik.MelnoRia.Services.Helpers.GoHelper.FetchStationData(leg.Destination).TimeZoneCode) - 330;
                                if (leg.ATA != null)
                                {
                                    leg.ATA = leg.ATA.Value.AddMinutes(timeDifference);
                                }
                                if (leg.ETA != null)
                                {
                                    leg.ETA = leg.ETA.Value.AddMinutes(timeDifference);
                                }
                            }
                        }
                    }
                    // Every journey is added, including those without segments and null entries,
                    // which pass through unchanged.
                    flightStatusJourneys.Add(journey);
                }
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }

            // If the loop throws partway, the journeys added so far are returned when there is at
            // least one. The input list is returned when the new list is empty, as with an empty
            // input or a failure on the first journey.
            if (flightStatusJourneys?.Count > 0)
                return flightStatusJourneys;
            else
                return FlightStatusJourneys;
        }

        #endregion

        #region public Instance

        private static IGoFlightStatusService _instance;
        public static IGoFlightStatusService Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The implementation is resolved from DependencyService on first access and
                    // cached in _instance; while the lookup yields null, each access tries again.
                    _instance = DependencyService.Get<IGoFlightStatusService>();
                }
                return _instance;
            }
        }

        #endregion
    }
}
