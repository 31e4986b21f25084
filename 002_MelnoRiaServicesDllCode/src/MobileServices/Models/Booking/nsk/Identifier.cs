/*
 * Carrier code and operational suffix, held by Market as Identifer.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class Identifier
    {
        public string CarrierCode { get; set; }
        public string OpSuffix { get; set; }
    }
}
