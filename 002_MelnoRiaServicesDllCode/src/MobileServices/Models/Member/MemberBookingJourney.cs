/*
 * Stores one journey of a member booking as a row keyed by JourneyID and tied to its booking by
 * RecordLocator. Its segments hang off it by JourneyID and cascade with it.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A journey of a member booking.
    /// </summary>
    public class MemberBookingJourney
    {
        /// <summary>
        /// JourneyID is the table's key and must be unique across all stored bookings; JourneyKey
        /// has no such constraint.
        /// </summary>
        [SQLite.PrimaryKey]
        public string JourneyID { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(MemberBooking))]
        public string RecordLocator { get; set; }
        public string JourneyKey { get; set; }
        public string FlightType { get; set; }
        public bool AllPassengersCheckedIn { get; set; }

        [SQLiteNetExtensions.Attributes.OneToMany(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public List<MemberBookingSegment> Segments { get; set; }
    }
}
