/*
 * Describes a journey as read from JSON. Its fares, journey classes and segments come from the
 * keys fares, journeyClasses and segments, and the other properties use their own names. Alongside
 * the TA-prefixed stations, departure date and journey type, it carries the activity-blocking and
 * general-user flags.
 */
using System;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class InventoryJourney
    {
        public bool BlockAllActivities { get; set; }
        public bool NotForGeneralUser { get; set; }
        public string TAArrivalStation { get; set; }
        public string TADepartureStation { get; set; }
        public DateTime TADepartureDate { get; set; }
        public string TAJourneyType { get; set; }
        public FlightType JourneyFlightType { get; set; }
        [JsonProperty("fares")]
        public FareItems FareItems { get; set; }
        [JsonProperty("journeyClasses")]
        public JourneyClassItems JourneyClassItems { get; set; }
        [JsonProperty("segments")]
        public SegmentItems SegmentItems { get; set; }
    }
}
