using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The low fares of a day in a market.
    /// </summary>
    public class LowFareItem : Interfaces.Models.ILowFareItem
    {
        public DateTime DepartureDate { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public List<LowFare> LowFares { get; set; }
        public decimal TaxesAndFeesAmount { get; set; }
        public LowestFareAmount LowestFareAmount { get; set; }

        /// <summary>
        /// The lowest fare of the day, nothing when there is none.
        /// </summary>
        public decimal FareAmount => LowestFareAmount?.FareAmount ?? 0m;
    }
}
