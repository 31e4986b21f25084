using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The fee of the chosen payment method.
    /// </summary>
    public class PaymentFee
    {
        public string CurrencyCode { get; set; }
        public decimal FeeAmount { get; set; }
    }
}
