using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The addresses of the passengers of a booking, sent in one request.
    /// </summary>
    public class G8PassengerAddressRequest
    {
        public string pnr { get; set; }

        public List<PassengerAddressRequest> passengerAddresses { get; set; } = new List<PassengerAddressRequest>();
    }
}
