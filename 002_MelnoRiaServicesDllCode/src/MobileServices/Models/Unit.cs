using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// One unit of a compartment (a seat or a piece of equipment), placed on the compartment's grid.
    /// </summary>
    public class Unit
    {
        [JsonProperty("unitKey")]
        public string key { get; set; }

        [JsonProperty("unitDesignator")]
        public string designator { get; set; }

        public UnitType type { get; set; }

        public SeatAvailability availability { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public int height { get; set; }

        public int width { get; set; }

        public int group { get; set; }

        public List<UnitProperty> properties { get; set; }
    }
}
