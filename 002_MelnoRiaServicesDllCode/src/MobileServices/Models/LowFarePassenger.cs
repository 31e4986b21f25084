using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The fare of a passenger type in a low fare.
    /// </summary>
    public class LowFarePassenger : Interfaces.Models.ILowFarePassenger
    {
        public string DiscountCode { get; set; }
        public string FareAmount { get; set; }
        public string Type { get; set; }
        public string FarePointAmount { get; set; }
        public string TaxesAndFeesAmount { get; set; }
    }
}
