/*
 * Holds one passenger's postal and contact details under the lowercase key names the JSON uses,
 * tied to that passenger by passengerKey.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One passenger address as the airline API takes it.
    /// </summary>
    public class PassengerAddressRequest
    {
        public string passengerKey { get; set; }

        public string addressLine1 { get; set; }

        public string addressLine2 { get; set; }

        public string city { get; set; }

        public string provinceState { get; set; }

        public string postalCode { get; set; }

        public string countryCode { get; set; }

        public string emailAddress { get; set; }

        public string phone { get; set; }
    }
}
