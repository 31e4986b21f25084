namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A flight's carrier, number and operational suffix.
    /// </summary>
    public class FlightDesignator
    {
        public string CarrierCode { get; set; }

        public string FlightNumber { get; set; }

        public char? OpSuffix { get; set; }
    }
}
