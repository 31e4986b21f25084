using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// A nest of a leg's inventory; its classes are read separately into LegClasses.
    /// </summary>
    public class LegNest
    {
        public int? AdjustedCapacity { get; set; }

        public int? ClassNest { get; set; }

        public int? Lid { get; set; }

        public string TravelClassCode { get; set; }

        public string NestType { get; set; }

        [JsonIgnore]
        public LegClasses LegClasses { get; set; }
    }
}
