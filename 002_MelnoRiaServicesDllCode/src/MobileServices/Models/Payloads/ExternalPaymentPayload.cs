/*
 * Carries a card payment request: method code, installment count, amount and currency. Extra named
 * fields go in a dictionary that starts empty, so entries can be added directly.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// Payment request of an external (card) payment.
    /// </summary>
    public class ExternalPaymentPayload
    {
        public string PaymentMethodCode { get; set; }
        public int Installments { get; set; }
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public Dictionary<string, string> PaymentFields { get; set; } = new Dictionary<string, string>();
    }
}
