using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class CabinUpgradeService : NetworkService, ICabinUpgradeService
    {
        #region Properties

        /// <summary>
        /// Interface for the CabinUpgradeService to support the shared implementations between platforms
        /// </summary>
        private static ICabinUpgradeService _instance;

        /// <summary>
        /// Property used for accessing the singleton instance
        /// </summary>
        public static ICabinUpgradeService Instance => _instance ?? (_instance = DependencyService.Get<ICabinUpgradeService>());

        #endregion

        /// <summary>
        /// Retrieve the cabin upgrade availability for the reservation upgrade page
        /// </summary>
        /// <returns>A Result asynchronously</returns>
        public virtual async Task<Result> FetchCabinUpgradeAvailability()
        {
            // Only one availability fetch runs at a time; a call made while another is in flight
            // returns success at once without loading anything.
            if (!IsRunning)
            {
                var response = await GetRequest(Urls.UpgradeCabinAvailability, true);

                // A network problem is returned as is, before the status code is looked at, so the
                // caller can tell connectivity failures from server errors.
                if (response.IsNetworkProblem)
                {
                    IsRunning = false;
                    return response.ToResult();
                }

                if ((response?.ResponseObject != null) && (response.ResponseObject.IsSuccessStatusCode))
                {
                    try
                    {
                        var contentString = await response.ResponseObject.Content.ReadAsStringAsync();
                        // A new helper instance is resolved per call, so no parsed state carries
                        // over between fetches.
                        var cabinUpgradeHelper = DependencyService.Get<ICabinUpgradeServiceHelper>(DependencyFetchTarget.NewInstance);
                        cabinUpgradeHelper.ParseAndLoadCabinUpgrade(JObject.Parse(contentString));
                    }
                    catch (Exception ex)
                    {
                        // A parse failure is reported and then turned into the first error from
                        // the HTTP response, so the caller gets a server-style error rather than
                        // the exception.
                        GoAppCenter.Instance.SendException(ex);
                        IsRunning = false;
                        return await GetFirstError(response.ResponseObject);
                    }

                    IsRunning = false;
                    return new Result
                    {
                        DidSucceed = true
                    };
                }

                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }

            return new Result
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// Handle upgrading a reservation - calls the GoRest API provider
        /// </summary>
        /// <param name="upgradeKey">Upgrade key to be upgraded</param>
        /// <returns>A Result Task</returns>
        public virtual async Task<Result> SellUpgrade(string upgradeKey)
        {
            var upgrades = new List<string> { upgradeKey };
            var response = await PostRequest(Urls.UpgradeCabinAvailability, true, CreateUpgradeRequest(upgrades), true);
            var validateResult = await ValidateResponse(response);

            // The validation result is returned whenever it failed or was a network problem, which
            // keeps its error details for the caller.
            if (!validateResult.DidSucceed || validateResult.IsNetworkProblem)
            {
                return validateResult;
            }
            return response.ToResult();
        }

        /// <summary>
        /// Handle downgrading a reservation - calls the GoRest CabinDowngrade API provider
        /// </summary>
        /// <param name="downgradeKey">Key to be downgraded</param>
        /// <returns>A Result Task</returns>
        public virtual async Task<Result> Downgrade(string downgradeKey)
        {
            var downgrades = new List<string> { downgradeKey };
            var response = await PostRequest(Urls.DowngradeCabin, true, CreateDowngradeRequest(downgrades), true);
            var validateResult = await ValidateResponse(response);

            if (!validateResult.DidSucceed || validateResult.IsNetworkProblem)
            {
                // Unlike SellUpgrade, a failed downgrade drops the validation error details and
                // returns a bare failure.
                return new Result { DidSucceed = false };
            }

            return response.ToResult();
        }

        /// <summary>
        /// Build the dto using our upgrade key list
        /// </summary>
        /// <param name="upgradeKeys">The keys that are being passed to the endpoint</param>
        /// <returns>The TripUpgradeRequest dto</returns>
        public virtual TripUpgradeRequest CreateUpgradeRequest(List<string> upgradeKeys)
        {
            return new TripUpgradeRequest { UpgradeKeys = upgradeKeys };
        }

        /// <summary>
        /// Build the dto using our downgrade key list
        /// </summary>
        /// <param name="upgradeKeys">List of keys to be downgraded</param>
        /// <returns>The TripDowngradeRequest dto</returns>
        public virtual TripDowngradeRequest CreateDowngradeRequest(List<string> upgradeKeys)
        {
            // The downgrade endpoint takes segment keys, so the keys passed in here are sent as
            // segment keys.
            return new TripDowngradeRequest { SegmentKeys = upgradeKeys };
        }

        /// <summary>
        /// Gets a list of all cabin upgrade ssr codes; the base implementation provides none
        /// </summary>
        /// <returns>The upgrade codes in a list</returns>
        public virtual Task<List<string>> GetCabinUpgradeSsrCodes()
        {
            return null;
        }

        /// <summary>
        /// Validates that the current booking is within the start offset dictated by the server App Settings
        /// for the reserved flights service
        /// </summary>
        /// <param name="objectJourneys">The journeys to be verified</param>
        /// <returns></returns>
        public virtual async Task<bool> UpgradeAllowed(List<object> objectJourneys)
        {
            IsRunning = true;
            var journeys = new List<Journey>();
            // Every element must be a CheckInJourney; any other type throws an
            // InvalidCastException when the sequence is enumerated.
            var castedJourneys = objectJourneys?.Cast<CheckInJourney>();

            if (objectJourneys != null)
            {
                journeys.AddRange(castedJourneys.Select(x => x.Journey));
            }

            var response = await GetRequest(Urls.ReserveFlightSettings, true);

            try
            {
                // A network problem leaves no response to read; the catch below then answers false.
                var json = await response.ResponseObject.Content.ReadAsStringAsync();
                var reserveFlightSettings = DependencyService.Get<ICabinUpgradeServiceHelper>(DependencyFetchTarget.NewInstance).ParseReserveFlightSettings(JObject.Parse(json));
                var hasDay = false;
                var isUpgradePermissible = false;

                // The offset is read as "[days.]hh:mm"; a dot splits off a leading day count, for
                // example "1.02:30" gives a day part and a time part.
                var offset = reserveFlightSettings.UpgradeCabinStartOffset.Split('.');
                if (offset.Length > 1)
                {
                    hasDay = true;
                }

                var timeSpan = timeOffset(hasDay, offset);

                var isInWindow = false;
                var isRoundTrip = false;
                var yesResult = false;
                int loopIndex = 0;

                foreach (Journey journey in journeys)
                {
                    foreach (Models.Segment segment in journey.Segments.Items)
                    {
                        // The window opens the offset amount of time before departure, so the
                        // offset is subtracted from the departure time.
                        var estNowTime = segment.DepartureTime;

                        estNowTime = estNowTime.AddHours(-timeSpan.Item1);
                        estNowTime = estNowTime.AddMinutes(-timeSpan.Item2);

                        // The shifted departure time is in the station's local time, so it is
                        // converted to UTC by station code before being compared with server UTC
                        // time.
                        isInWindow = BookingManager.Instance.ServerInfo.ServerTimeUtc >= TimeZoneHelper.ConvertToUtcByStationCode(estNowTime, segment.DepartureStation);

                        // Only the first journey sets yesResult; every later journey writes
                        // isRoundTrip. Inside a journey, each segment overwrites the flag, so only
                        // the last segment of each journey counts.
                        if (loopIndex == 0)
                        {
                            yesResult = isInWindow;
                        }
                        else
                        {
                            isRoundTrip = isInWindow;
                        }
                    }

                    loopIndex += 1;
                }

                // With exactly two journeys, the upgrade window is open if either leg is in its
                // window; with any other count, only the first journey decides. With no journeys,
                // the result is false.
                if (journeys?.Count == 2)
                {
                    isInWindow = isRoundTrip || yesResult;
                }
                else
                {
                    isInWindow = yesResult;
                }

                // A missing AllowUpgrade setting is treated as not allowed.
                isUpgradePermissible = reserveFlightSettings.AllowUpgrade.HasValue ? reserveFlightSettings.AllowUpgrade.Value : false;

                IsRunning = false;
                return isInWindow && isUpgradePermissible;
            }
            catch (Exception ex)
            {
                // Any settings or parse failure is reported and treated as not allowed, so the
                // caller only ever sees true or false from here.
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return false;
            }
        }

        private Tuple<int, int> timeOffset(bool hasDay, string[] dateString)
        {
            // Only the hour and minute of the time part are used; seconds are ignored. For
            // "1.02:30" this gives 2 hours and 30 minutes.
            var timeSpan = Convert.ToDateTime(dateString[hasDay ? 1 : 0]);
            var hour = timeSpan.Hour;
            var min = timeSpan.Minute;

            if (hasDay)
            {
                var day = Convert.ToInt32(dateString[0]);
                // Days are folded into hours. For "1.02:30" the result is (26, 30), so the window
                // opens 26 hours and 30 minutes before departure.
                hour += (day * 24);
            }

            return new Tuple<int, int>(hour, min);
        }

        /// <summary>
        /// Resets and then loads the booking on the MB
        /// 
        /// Will return false if any of the processes result in a failure
        /// </summary>
        /// <returns>A result depending on the success/failure</returns>
        public virtual async Task<Result> ResetAndReloadBooking()
        {
            // Both calls always run in this order: reset first, then reload. A failure in either
            // one makes the whole result a failure.
            var resetResponse = await BookingService.Instance.Reset();
            var reloadResponse = await BookingService.Instance.RetrieveOutStateBooking();

            if (!reloadResponse.DidSucceed || !resetResponse.DidSucceed)
            {
                return new Result { DidSucceed = false };
            }

            return reloadResponse;
        }
    }
}
