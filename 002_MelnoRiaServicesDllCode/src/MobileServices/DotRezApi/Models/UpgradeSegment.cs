using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// A segment that can be upgraded, with its upgrades.
    /// </summary>
    public class UpgradeSegment
    {
        public string DepartureStation { get; set; }
        public string ArrivalStation { get; set; }
        public DateTime? DepartureTime { get; set; }
        public List<Upgrade> Upgrades { get; set; }

        /// <summary>
        /// An upgrade of the segment: its key, the class of service and its fee.
        /// </summary>
        public class Upgrade
        {
            public string UpgradeKey { get; set; }
            public string UpgradeClassOfService { get; set; }
            public PassengerFee Fee { get; set; }
        }
    }
}
