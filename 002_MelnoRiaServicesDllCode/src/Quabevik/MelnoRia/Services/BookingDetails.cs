/*
 * Carries one booked journey as a flat data object. It holds booking, payment and check-in states
 * as integer codes, route and flight identifiers, and schedule times in both local and UTC form.
 * It has no behaviour, so every value is whatever the code that fills it supplies.
 */
using System;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services
{
    public class BookingDetails
    {
        public int bookingId { get; set; }
        public int bookingStatus { get; set; }
        public string carrierCode { get; set; }
        public int channelType { get; set; }
        public int checkInStatus { get; set; }
        /// <summary>
        /// Durations are held as text, split into an hours part and a minutes part, not as a
        /// TimeSpan.
        /// </summary>
        public string durationInHours { get; set; }
        public string durationInMinutes { get; set; }
        public DateTime expiredDate { get; set; }
        public DateTime flightDate { get; set; }
        public string flightNumber { get; set; }
        public string fromCity { get; set; }
        public bool isCancelledTrip { get; set; }
        public bool isConnectingJourney { get; set; }
        public bool isHoppingJourney { get; set; }
        public bool isRoundTrip { get; set; }
        public bool ispastTrip { get; set; }
        public object journeySellKey { get; set; }
        public List<string> orderedFlightNumbers { get; set; }
        public int passengerId { get; set; }
        public int paymentStatus { get; set; }
        public string recordLocator { get; set; }
        public DateTime scheduledArrival { get; set; }
        public DateTime scheduledArrivalUTC { get; set; }
        public DateTime scheduledDepature { get; set; }
        public DateTime scheduledDepaturelUTC { get; set; }
        public string toCity { get; set; }
    }
}
