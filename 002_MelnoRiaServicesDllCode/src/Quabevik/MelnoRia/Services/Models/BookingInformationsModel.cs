/*
 * Flat settable record for one booking: its passengers and flight segments, passenger counts, trip
 * and routing text, contact details, a fee breakdown with totals, and client device and IP data.
 */
using System;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class BookingInformationsModel
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add passengers or segments
        /// without a null check; a setter can still replace them with null.
        /// </summary>
        public List<BookingPassengers> BookingPassengers {get;set;} = new List<BookingPassengers>();
        public List<BookingFlights> BookingFlights {get;set;} = new List<BookingFlights>();
        public string ReferrerCode { get; set; }
        public string ReferralSource { get; set; }
        public string PNR { get; set; }
        public string BookingSource { get; set; }
        public string PaymentType { get; set; }
        public string Bank { get; set; }
        public string Currency { get; set; }
        public DateTime BookingDate { get; set; }
        /// <summary>
        /// Adult, Child, Infant and Pax are stored separately; nothing here keeps Pax equal to
        /// their sum.
        /// </summary>
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Infant { get; set; }
        public int Pax { get; set; }
        public string TripType { get; set; }
        public string RoutingInfo { get; set; }
        /// <summary>
        /// These counts are stored values, not derived from BookingFlights or its segment flags.
        /// </summary>
        public int DOMSegment { get; set; }
        public int INTSegment { get; set; }
        public DateTime FirstFlightDate { get; set; }
        public DateTime LastFlightDate { get; set; }
        public string MobileNumber { get; set; }
        public string EmailID { get; set; }
        public string EmergencyNumber { get; set; }
        /// <summary>
        /// The fee parts and TotalAmount are independent settable values; this type computes no
        /// total.
        /// </summary>
        public decimal FlightFare { get; set; }
        public decimal ConvenienceFees { get; set; }
        public decimal PrereserveSeat { get; set; }
        public decimal ExcessBaggage { get; set; }
        public decimal InsuranceFee { get; set; }
        public decimal Refershments { get; set; }
        public decimal WeaponFee { get; set; }
        public decimal PeriorityCheckIn { get; set; }
        public decimal TotalAmount { get; set; }
        public string Referrer { get; set; }
        public string GeoLocation { get; set; }
        public string IPAddress { get; set; }
        public string IPCountry { get; set; }
        public string IPCity { get; set; }
        public string ServiceClass { get; set; }
        public bool IsApp { get; set; }
        public string OperatingSystem { get; set; }
        public decimal TotalINR { get; set; }
        public decimal Taxes { get; set; }
    }
}
