/*
 * Parses JSON responses about cabin upgrades. The items under the "data" token become
 * UpgradeSegment objects, and that list is stored on the shared AncillaryManager singleton. A
 * second method reads the same token as ReserveFlightsSettings.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    using System;
    using System.Linq;
    using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
    using Newtonsoft.Json.Linq;
    using Quabevik.MelnoRia.Services.Helpers;

    public class CabinUpgradeServiceHelper : BaseHelper, ICabinUpgradeServiceHelper
    {
        public virtual bool ParseAndLoadCabinUpgrade(JObject content)
        {
            try
            {
                JToken contentData = content["data"];
                if (contentData != null)
                {
                    var cabinUpgradeSegments = contentData.Select(item => item.ToObject<UpgradeSegment>()).ToList();
                    AncillaryManager.Instance.UpgradeCabinAvailability = cabinUpgradeSegments;
                }

                // When "data" is absent, the list already held by AncillaryManager is left as it
                // was, so the result reflects that earlier list. An empty or null list gives
                // false.
                return AncillaryManager.Instance?.UpgradeCabinAvailability?.Any() ?? false;
            }
            catch (Exception ex)
            {
                // Any conversion error is reported and turned into false. The stored availability
                // is then left as it was before the call.
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }

        public virtual ReserveFlightsSettings ParseReserveFlightSettings(JObject content)
        {
            JToken contentData = content["data"];
            if (contentData != null)
            {
                return contentData.ToObject<ReserveFlightsSettings>();
            }

            // Missing "data" yields a default settings object rather than null.
            return new ReserveFlightsSettings();
        }
    }
}
