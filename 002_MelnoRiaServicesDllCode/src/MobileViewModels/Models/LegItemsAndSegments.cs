/*
 * Holders for leg and segment lists; each list starts empty rather than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class LegItems
    {
        /// <summary>
        /// Serialized under the lowercase key "items".
        /// </summary>
        [JsonProperty("items")]
        public List<Leg> Items { get; set; } = new List<Leg>();
    }

    public class Segments
    {
        public List<Segment> Items { get; set; } = new List<Segment>();
    }
}
