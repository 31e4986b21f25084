using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The fare of a passenger type, with its charges.
    /// </summary>
    public class PassengerFare
    {
        public string PassengerType { get; set; }
        public double FareAmount { get; set; }
        public string CurrencyCode { get; set; }
        public List<ServiceCharge> ServiceCharges { get; set; }
    }
}
