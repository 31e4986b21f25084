using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Describes departure date and time.
    /// </summary>
    public class DepartureEvent
    {
        /// <summary>
        /// Initializes a new instance of the DepartureEvent class.
        /// </summary>
        public DepartureEvent()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DepartureEvent class.
        /// </summary>
        /// <param name="scheduled">Scheduled departure date and
        /// time</param>
        /// <param name="estimated">Estimated departure date and
        /// time</param>
        public DepartureEvent(System.DateTime? scheduled = default(System.DateTime?), System.DateTime? estimated = default(System.DateTime?))
        {
            // Both values stay nullable, so a departure with only a scheduled or only an estimated
            // time can be built and serialized.
            Scheduled = scheduled;
            Estimated = estimated;
        }

        /// <summary>
        /// Gets or sets scheduled departure date and time
        /// </summary>
        [JsonProperty(PropertyName = "scheduled")]
        public System.DateTime? Scheduled { get; set; }

        /// <summary>
        /// Gets or sets estimated departure date and time
        /// </summary>
        [JsonProperty(PropertyName = "estimated")]
        public System.DateTime? Estimated { get; set; }

    }
}
