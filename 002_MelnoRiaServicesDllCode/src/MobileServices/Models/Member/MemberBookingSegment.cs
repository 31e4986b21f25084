/*
 * Stores one segment of a member booking journey as a SQLite row keyed by SegmentID and linked to
 * its journey by JourneyID, with per-passenger seats cascading beneath it. Departure and arrival
 * are DateTime values, so unlike the boarding-pass strings they can be compared and sorted.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A segment of a member booking journey.
    /// </summary>
    public class MemberBookingSegment
    {
        [SQLite.PrimaryKey]
        public string SegmentID { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(MemberBookingJourney))]
        public string JourneyID { get; set; }
        public string SegmentKey { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public DateTime DepartureTime { get; set; }
        public DateTime ArrivalTime { get; set; }
        public string CarrierCode { get; set; }
        public string FlightNumber { get; set; }
        public string OpSuffix { get; set; }

        [SQLiteNetExtensions.Attributes.OneToMany(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public List<MemberPaxSeat> PaxSeats { get; set; }
    }
}
