using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The fees and taxes of a passenger, one by one, with their totals.
    /// </summary>
    public class FeesTaxesItemized
    {
        public List<Fee> Fees { get; set; }
        public List<Tax> Taxes { get; set; }
        public decimal FeesTotalPerPax { get; set; }
        public decimal TaxesTotalPerPax { get; set; }
        public string PaxType { get; set; }
    }
}
