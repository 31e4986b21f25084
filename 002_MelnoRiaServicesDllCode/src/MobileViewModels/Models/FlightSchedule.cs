/*
 * Wraps the JSON array flightInfoData as a list of FlightInfo entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class FlightSchedule
    {
        [JsonProperty("flightInfoData")]
        public List<FlightInfo> FlightInfoData { get; set; }
    }
}
