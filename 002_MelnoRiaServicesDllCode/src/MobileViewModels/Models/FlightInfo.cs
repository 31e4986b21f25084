/*
 * Maps one flight-information entry from JSON: a list of flight following details under
 * flightInformationList and the journey that was asked for under requestedJourney.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class FlightInfo
    {
        [JsonProperty("flightInformationList")]
        public List<FlightFollowingInfo> FlightInformationList { get; set; }
        [JsonProperty("requestedJourney")]
        public InventoryJourney RequestedJourney { get; set; }
    }
}
