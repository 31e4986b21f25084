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
        public string FeeCode { get; set; }
        public string FeeKey { get; set; }
        public List<Booking.PassengerFee> PassengerFees { get; set; }
    }
}
