using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The fare, fees and taxes of the passengers of one type on a journey.
    /// </summary>
    public class PaxGroup
    {
        public string PaxGroupTypeCode { get; set; }
        public string PaxGroupTypeName { get; set; }
        public int PaxTypeCount { get; set; }
        public string Currency { get; set; }
        public decimal FareTotal { get; set; }
        public decimal FeesTotal { get; set; }
        public decimal TaxesTotal { get; set; }
        public FeesTaxesItemized FeesTaxesItemized { get; set; }

        public decimal Total => FareTotal + FeesTotal + TaxesTotal;
    }
}
