/*
 * Plain settable record for one flight segment of a booking: origin and destination, carrier,
 * flight number and type, date, fare and service class, plus the IsDOMSegment and IsINTSegment
 * flags.
 */
using System;

namespace Quabevik.MelnoRia.Services.Models
{
    public class BookingFlights
    {

        public long BookingFlightID { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string CarrierCode { get; set; }
        public string FlightNumber { get; set; }
        public string FlightType { get; set; }
        public DateTime FlightDate { get; set; }
        public bool IsDOMSegment { get; set; }
        public bool IsINTSegment { get; set; }
        public string FareClass { get; set; }
        public string ServiceClass { get; set; }
    }
}
