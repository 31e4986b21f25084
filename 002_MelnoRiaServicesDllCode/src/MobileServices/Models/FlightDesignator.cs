using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A flight's carrier, number and operational suffix.
    /// </summary>
    public class FlightDesignator
    {
        public string CarrierCode { get; set; }

        // The reservation system names the number "identifier" inside its identifier object.
        [JsonProperty("identifier")]
        public string FlightNumber { get; set; }

        public char? OpSuffix { get; set; }
    }
}
