/*
 * Decides whether check-in journeys may be upgraded and builds the list of upgradeable segments
 * from three sources. The first is resource settings that carry an XML document with the SSR codes
 * and the allowed class of service. The second is the reserve-flight settings, which give an
 * upgrade start offset and an AllowUpgrade flag. The third is the upgrade availability response. A
 * segment is in the upgrade window once server UTC time reaches its local departure time minus the
 * offset, converted to UTC by departure station. UpgradeAllowed sets the inherited IsRunning flag
 * and clears it on both of its exits, and FetchCabinUpgradeAvailability does nothing while the
 * flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Interfaces;
using Newtonsoft.Json.Linq;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoCabinUpgradeService : CabinUpgradeService
    {
        private readonly IResourceService _resourceService;
        private readonly IXmlSerializationService _xmlSerializationService;

        /// <summary>
        /// Each dependency is fetched as a new instance, so this service does not share its
        /// resource or XML serialization service objects with other callers.
        /// </summary>
        public GoCabinUpgradeService()
        {
            _resourceService = DependencyService.Get<IResourceService>(DependencyFetchTarget.NewInstance);
            _xmlSerializationService = DependencyService.Get<IXmlSerializationService>(DependencyFetchTarget.NewInstance);
        }

        /// <summary>
        /// The settings JSON holds the XML document as a string under data.data. A failed settings
        /// request gives an empty list, but a missing configuration or UpgradeSsrs section gives
        /// null.
        /// </summary>
        public override async Task<List<string>> GetCabinUpgradeSsrCodes()
        {
            var response = await _resourceService.GetCabinUpgradeSettings();
            if (response.DidSucceed)
            {
                var xmlContent = JObject.Parse(response.ResponseObject.ToString())["data"]?["data"].ToString();
                var cabinUpgradeConfiguration = _xmlSerializationService.DeserializeXml<GoCabinUpgradeSettings>(xmlContent);
                return cabinUpgradeConfiguration?.UpgradeSsrs?.SsrCode;
            }
            return new List<string>();
        }

        /// <summary>
        /// Each segment overwrites the flag, so only the last segment of each journey counts. The
        /// first journey's result lands in inRoundTrip and any later journey's result in
        /// DisplayToast. With exactly two journeys either one in the window is enough; otherwise
        /// only the first journey counts. The result also needs AllowUpgrade to be true, and any
        /// exception is reported and gives false.
        /// </summary>
        public override async Task<bool> UpgradeAllowed(List<object> objectJourneys)
        {
            IsRunning = true;
            var journeys = new List<Journey>();
            // Items must be CheckInJourney objects; the cast runs lazily when AddRange enumerates
            // it.
            var journey = objectJourneys?.Cast<CheckInJourney>();
            if (objectJourneys != null)
            {
                journeys.AddRange(journey.Select(x => x.Journey));
            }

            try
            {
                var response = await GetRequest(Urls.ReserveFlightSettings);

                var settingsContent = await response.ResponseObject.Content.ReadAsStringAsync();

                var reserveFlightsSettings = DependencyService.Get<ICabinUpgradeServiceHelper>(DependencyFetchTarget.NewInstance)
                    .ParseReserveFlightSettings(JObject.Parse(settingsContent));
                // The offset is "d.hh:mm" or "hh:mm"; with no dot the single part is read as the
                // time by timeOffset.
                var dateValues = reserveFlightsSettings.UpgradeCabinStartOffset.Split(new char[] {'.'});
                // For example "1.02:30" splits into ["1", "02:30"] and gives (26, 30), while
                // "05:15" gives (5, 15).
                var startBookingOffset = timeOffset(dateValues.Length > 1, dateValues);

                var goNowInTime = false;
                var inRoundTrip = false;
                bool DisplayToast = false;
                int seqCount = 0;

                foreach (var journeyItem in journeys)
                {
                    foreach (var segment in journeyItem.Segments.Items)
                    {
                        var departureTime = segment.DepartureTime;
                        // Moves the local departure back to the window start, e.g. 10:00 with (26,
                        // 30) becomes 07:30 on the previous day, which is then converted to UTC by
                        // departure station.
                        departureTime = departureTime.AddHours(-startBookingOffset.Item1);
                        departureTime = departureTime.AddMinutes(-startBookingOffset.Item2);
                        departureTime = TimeZoneHelper.ConvertToUtcByStationCode(departureTime, segment.DepartureStation);
                        goNowInTime =
                            BookingManager.Instance.ServerInfo.ServerTimeUtc >= departureTime;
                        if (seqCount == 0)
                        {
                            inRoundTrip = goNowInTime;
                        }
                        else
                        {
                            DisplayToast = goNowInTime;
                        }
                    }

                    seqCount++;
                }

                if (journeys?.Count == 2)
                {
                    goNowInTime = DisplayToast || inRoundTrip;
                }
                else
                {
                    goNowInTime = inRoundTrip;
                }

                // A missing AllowUpgrade value counts as not allowed.
                var inBooklimit = reserveFlightsSettings.AllowUpgrade != null && reserveFlightsSettings.AllowUpgrade.Value;
                
                IsRunning = false;
                return goNowInTime && inBooklimit;
            }
            catch (Exception ex)
            {
                // Any failure while fetching or parsing settings is reported and treated as not
                // allowed, with IsRunning cleared so other calls are not blocked.
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return false;
            }
        }

        /// <summary>
        /// The time part is parsed with Convert.ToDateTime and only its hour and minute are kept,
        /// so seconds are dropped. Each day in the leading part adds 24 hours. Unparseable parts
        /// throw, and both callers catch that.
        /// </summary>
        private Tuple<int, int> timeOffset(bool hasDay, string[] dateString)
        {
            var convertedTime = Convert.ToDateTime(dateString[hasDay ? 1 : 0]);
            var hours = convertedTime.Hour;
            var minutes = convertedTime.Minute;
            if (hasDay)
            {
                var days = Convert.ToInt32(dateString[0]);
                hours = hours + days * 24;
            }
            return new Tuple<int, int>(hours, minutes);
        }
        /// <summary>
        /// Returns success without fetching while IsRunning is set. When the response has a data
        /// node, its items become UpgradeSegment objects, which FlightsInUpgradeWindow filters
        /// against the allowed class from the XML settings. Without a data node, the helper parses
        /// the whole response instead. Parse failures and non-success status codes return the
        /// response's first error.
        /// </summary>
        public override async Task<Result> FetchCabinUpgradeAvailability()
        {
            if (!IsRunning)
            {
                var response = await GetRequest(Urls.UpgradeCabinAvailability);

                // A network problem is returned as its own result before the status code is
                // inspected.
                if (response.IsNetworkProblem)
                {
                    IsRunning = false;
                    return response.ToResult();
                }

                if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseContent = await response.ResponseObject.Content.ReadAsStringAsync();

                        var cabinUpgrade = DependencyService.Get<ICabinUpgradeServiceHelper>(DependencyFetchTarget.NewInstance);

                        var upgradeAvailabilityObject = JObject.Parse(responseContent)["data"];

                        if (upgradeAvailabilityObject != null)
                        {
                            // Stays empty when the settings request fails, so a segment then
                            // matches only if its upgrade class is also empty.
                            string AllowedClassOfService = "";
                            var responses = await _resourceService.GetCabinUpgradeSettings();
                            if (responses.DidSucceed)
                            {
                                var xmlContent = JObject.Parse(responses.ResponseObject.ToString())["data"]?["data"].ToString();
                                var cabinUpgradeConfiguration = _xmlSerializationService.DeserializeXml<GoCabinUpgradeSettings>(xmlContent);
                                AllowedClassOfService = cabinUpgradeConfiguration.UpgradeClassOfServices.ClassOfService;
                            }

                            var segments = upgradeAvailabilityObject
                                .Select(item => item.ToObject<UpgradeSegment>())
                                .ToList();

                            // The stored list is replaced on each successful fetch and is empty
                            // when no segment qualifies.
                            AncillaryManager.Instance.UpgradeCabinAvailability = await FlightsInUpgradeWindow(segments, AllowedClassOfService);
                        }
                        else
                        {
                            cabinUpgrade.ParseAndLoadCabinUpgrade(JObject.Parse(responseContent));
                        }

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
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Keeps segments whose upgrade window has opened, when settings allow upgrades and the
        /// segment's first listed upgrade is for allowedClass. Settings are fetched once per call.
        /// On an exception it reports it and returns the segments collected so far, so the result
        /// can be partial.
        /// </summary>
        public async Task<List<UpgradeSegment>> FlightsInUpgradeWindow(List<UpgradeSegment> upgradeSegments,string allowedClass)
        {
            var avilableForUpgrade = new List<UpgradeSegment>();
            try
            {
                var response = await GetRequest(Urls.ReserveFlightSettings);
                var settingsContent = await response.ResponseObject.Content.ReadAsStringAsync();
                var reserveFlightsSettings = DependencyService.Get<ICabinUpgradeServiceHelper>(DependencyFetchTarget.NewInstance)
                    .ParseReserveFlightSettings(JObject.Parse(settingsContent));
                var dateValues = reserveFlightsSettings.UpgradeCabinStartOffset.Split(new char[] { '.' });
                var startBookingOffset = timeOffset(dateValues.Length > 1, dateValues);

                foreach (var segment in upgradeSegments)
                {
                    // DepartureTime is nullable here; a segment without one throws and ends the
                    // loop early.
                    var departureTime = segment.DepartureTime.Value;
                    departureTime = departureTime.AddHours(-startBookingOffset.Item1);
                    departureTime = departureTime.AddMinutes(-startBookingOffset.Item2);
                    departureTime = TimeZoneHelper.ConvertToUtcByStationCode(departureTime, segment.DepartureStation);
                    var goNowInTime =
                        BookingManager.Instance.ServerInfo.ServerTimeUtc >= departureTime;
                    var inBooklimit = reserveFlightsSettings.AllowUpgrade != null &&
                                      reserveFlightsSettings.AllowUpgrade.Value;

                    // A segment with no upgrades is not upgradeable.
                    var isUpgradeable = segment.Upgrades?.FirstOrDefault()?.UpgradeClassOfService == allowedClass;
                    if (inBooklimit && goNowInTime && isUpgradeable)
                    {
                        avilableForUpgrade.Add(segment);
                    }
                }
                
                return avilableForUpgrade;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return avilableForUpgrade;
        }
    }
}
