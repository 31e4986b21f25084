using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// A bundle offer: its code and prices by journey.
    /// </summary>
    public class Datum
    {
        public string BundleCode { get; set; }
        public Dictionary<string, JourneyPrices> PricesByJourney { get; set; }

        /// <summary>
        /// The prices of the bundle on a journey.
        /// </summary>
        public class JourneyPrices
        {
            public List<Price> Prices { get; set; }
        }

        /// <summary>
        /// A price of the bundle and the SSRs it includes.
        /// </summary>
        public class Price
        {
            public List<IncludedSsr> IncludedSsrs { get; set; }
        }

        /// <summary>
        /// An SSR the bundle includes, by leg.
        /// </summary>
        public class IncludedSsr
        {
            public List<LegSsr> LegSsrs { get; set; }
        }

        /// <summary>
        /// The SSR on a leg, by passenger.
        /// </summary>
        public class LegSsr
        {
            public Dictionary<string, PassengerAvailability> PassengersAvailability { get; set; }
        }

        /// <summary>
        /// The SSR key of a passenger.
        /// </summary>
        public class PassengerAvailability
        {
            public string PassengerKey { get; set; }
            public string SsrKey { get; set; }
        }
    }
}
