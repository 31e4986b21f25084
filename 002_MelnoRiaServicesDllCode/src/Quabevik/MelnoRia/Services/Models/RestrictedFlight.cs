/*
 * Describes the restricted-flight settings read from JSON: an Enabled flag and a list of flight
 * number ranges. Each range is bounded by FlightStartNumber and FlightEndNumber and flagged for
 * booking and check-in restriction. FlightNumberDetails is null when the JSON omits it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class FlightNumberDetail
    {
        [JsonProperty("FlightStartNumber")]
        public long FlightStartNumber { get; set; }
        [JsonProperty("FlightEndNumber")]
        public long FlightEndNumber { get; set; }
        [JsonProperty("RestrictBooking")]
        public bool RestrictBooking { get; set; }
        [JsonProperty("RestrictCheckin")]
        public bool RestrictCheckin { get; set; }
    }

    public class MelnoRiaRestrictedflightSettings
    {
        [JsonProperty("Enabled")]
        public bool Enabled { get; set; }
        [JsonProperty("FlightNumberDetails")]
        public List<FlightNumberDetail> FlightNumberDetails { get; set; }
    }
}
