namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Object used for processing seat and boarding pass preferences
    /// </summary>
    public class SeatPreferences
    {
        /// <summary>
        /// Initializes a new instance of the SeatPreferences class.
        /// </summary>
        public SeatPreferences()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SeatPreferences class.
        /// </summary>
        public SeatPreferences(string seat = default(string), string travelClass = default(string), System.Collections.Generic.IList<SeatPreference> advancedPreferences = default(System.Collections.Generic.IList<SeatPreference>))
        {
            Seat = seat;
            TravelClass = travelClass;
            AdvancedPreferences = advancedPreferences;
        }

        /// <summary>
        /// SeatPreferences has no Validate method, so nothing checks these three values before they
        /// are sent.
        /// </summary>
        [JsonProperty(PropertyName = "seat")]
        public string Seat { get; set; }

        [JsonProperty(PropertyName = "travelClass")]
        public string TravelClass { get; set; }

        /// <summary>
        /// A null list is serialized as a JSON null unless the serializer settings drop nulls; an
        /// empty list goes out as an empty array.
        /// </summary>
        [JsonProperty(PropertyName = "advancedPreferences")]
        public System.Collections.Generic.IList<SeatPreference> AdvancedPreferences { get; set; }
    }
}
