using System;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A journey of a member's trip: booking, route, departure and what is still to pay.
    /// </summary>
    public class SubjourneysDetails
    {
        public string RecordLocator { get; set; }

        public string LastName { get; set; }

        public string emailaddress { get; set; }

        public string FromCity { get; set; }

        public string ToCity { get; set; }

        public DateTime ScheduledDepature { get; set; }

        public bool Iscancelled { get; set; }

        public string ShowPaymentText { get; set; }
    }
}
