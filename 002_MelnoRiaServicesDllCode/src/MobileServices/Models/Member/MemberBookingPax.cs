/*
 * Stores one passenger of a member booking and converts it into two passenger shapes. Both
 * conversions copy the key and the four name parts. An infant keeps only its first and last name,
 * and a missing infant gives a null Infant.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A passenger of a booking kept for the member.
    /// </summary>
    public class MemberBookingPax
    {
        [SQLite.PrimaryKey]
        public string MemberPaxID { get; set; }
        /// <summary>
        /// Links the row to its MemberBooking; the booking's cascade finds passengers through this
        /// value.
        /// </summary>
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(MemberBooking))]
        public string RecordLocator { get; set; }
        public string PaxKey { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// Filled only when the row is loaded with its children; otherwise it is null, and both
        /// conversions then treat the passenger as having no infant.
        /// </summary>
        [SQLiteNetExtensions.Attributes.OneToOne(CascadeOperations = SQLiteNetExtensions.Attributes.CascadeOperation.All)]
        public MemberBookingPaxInfant Infant { get; set; }

        public Booking.nsk.Passenger ToPassenger()
        {
            return new Booking.nsk.Passenger
            {
                PassengerKey = PaxKey,
                Name = new Name { Title = Title, First = FirstName, Middle = MiddleName, Last = LastName },
                Infant = Infant == null ? null : new Booking.nsk.PassengerInfant { Name = new Name { First = Infant.FirstName, Last = Infant.LastName } }
            };
        }

        /// <summary>
        /// The passenger as the booking screens hold it.
        /// </summary>
        public Passenger ToOldPassenger()
        {
            // Unlike ToPassenger, this one also sets HasInfant, which is true exactly when an
            // infant row is present.
            return new Passenger
            {
                PassengerKey = PaxKey,
                Name = new Name { Title = Title, First = FirstName, Middle = MiddleName, Last = LastName },
                HasInfant = Infant != null,
                Infant = Infant == null ? null : new Infant { Name = new Name { First = Infant.FirstName, Last = Infant.LastName } }
            };
        }
    }
}
