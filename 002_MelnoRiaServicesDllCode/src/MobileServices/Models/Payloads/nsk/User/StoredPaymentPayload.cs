/*
 * Describes a stored payment to add or update: account name and number, a default flag, and the
 * method code and type. Expiration is a string here, while Payment and PersonFOP hold it as a
 * date.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// A stored payment to add or update.
    /// </summary>
    public class StoredPaymentPayload
    {
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public bool Default { get; set; }
        public string Expiration { get; set; }
        public string PaymentMethodCode { get; set; }
        public PaymentMethodType PaymentMethodType { get; set; }
    }
}
