using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A passenger seat of a member booking segment.
    /// </summary>
    public class MemberPaxSeat
    {
        [SQLite.PrimaryKey]
        public string PaxSeatID { get; set; }
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(MemberBookingSegment))]
        public string SegmentID { get; set; }
        public string PaxKey { get; set; }
        public string UnitDesignator { get; set; }
    }
}
