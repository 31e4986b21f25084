/*
 * Parses cabin upgrade JSON and loads it, reporting success as a bool. It also reads reserve
 * flight settings.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

using Newtonsoft.Json.Linq;


namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface ICabinUpgradeServiceHelper
    {
        bool ParseAndLoadCabinUpgrade(JObject content);

        ReserveFlightsSettings ParseReserveFlightSettings(JObject content);
    }
}
