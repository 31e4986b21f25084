/*
 * Stores a member's booking as a SQLite row keyed by RecordLocator. Journeys and passengers are
 * child rows linked by their RecordLocator foreign key. The cascade attributes make
 * SQLiteNetExtensions' recursive calls read, insert and delete those children along with the
 * booking.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A booking of the member, kept on the device.
    /// </summary>
    public class MemberBooking
    {
        [SQLite.PrimaryKey]
        public string RecordLocator { get; set; }
        public string BookingMemberID { get; set; }
        public string BookingStatus { get; set; }
        public string PaymentStatus { get; set; }
        public decimal BalanceDue { get; set; }
        public DateTime BookingDate { get; set; }
        public DateTime CreatedDate { get; set; }

        [SQLiteNetExtensions.Attributes.OneToMany(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public List<MemberBookingJourney> Journeys { get; set; }

        [SQLiteNetExtensions.Attributes.OneToMany(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public List<MemberBookingPax> Passengers { get; set; }
    }
}
