using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// Sell request for the availability of the selected markets.
    /// </summary>
    public class AvailabilitySellModel
    {
        public Availability AvailabilityNode { get; set; }
        public List<PassengerCount> PassengerCounts { get; set; } = new List<PassengerCount>();

        /// <summary>
        /// The markets whose availability is sold.
        /// </summary>
        public class Availability
        {
            public List<string> MarketKeys { get; set; }
        }
    }
}
