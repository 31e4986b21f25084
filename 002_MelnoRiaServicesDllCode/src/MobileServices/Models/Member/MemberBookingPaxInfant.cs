using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// The infant of a passenger of a member booking.
    /// </summary>
    public class MemberBookingPaxInfant
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(MemberBookingPax))]
        public string MemberPaxID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
