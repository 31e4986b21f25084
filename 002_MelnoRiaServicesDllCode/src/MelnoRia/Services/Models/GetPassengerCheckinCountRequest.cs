using System;

namespace MelnoRia.Services.Models
{
    /// <summary>
    /// One flight whose checked-in passenger count is asked for.
    /// </summary>
    public class GetPassengerCheckinCountRequest
    {
        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        public DateTime DepartureDate { get; set; }

        public string CarrierCode { get; set; }

        public string FlightNumber { get; set; }
    }
}
