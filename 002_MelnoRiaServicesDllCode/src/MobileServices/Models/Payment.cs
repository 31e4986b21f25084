/*
 * Describes a payment to add to the booking: method code and type, the quoted amount and its
 * currency, account number, optional expiration and extra fields. PaymentFields starts null,
 * unlike the dictionary on ExternalPaymentPayload.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A payment to add to the booking.
    /// </summary>
    public class Payment
    {
        public string Key { get; set; }
        public string PaymentMethodCode { get; set; }
        public PaymentMethodType PaymentMethodType { get; set; }
        public decimal QuotedAmount { get; set; }
        public string QuotedCurrencyCode { get; set; }
        public string AccountNumber { get; set; }
        public DateTime? Expiration { get; set; }
        public List<Field> PaymentFields { get; set; }
    }
}
