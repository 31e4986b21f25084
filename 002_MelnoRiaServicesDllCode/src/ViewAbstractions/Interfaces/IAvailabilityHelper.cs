/*
 * Parses search JSON and loads it, returning a bool. The low fare content and the multi-day flag
 * are optional, and one low fare date market parses to a LowFareItem.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface IAvailabilityHelper
    {
        bool ParseAndLoad(JObject simpleSearchContent, JObject simpleLowFareContent = null, bool isMultiDaySearch = false);

        LowFareItem ParseLowFareItem(JToken lowFareDateMarket);
    }
}
