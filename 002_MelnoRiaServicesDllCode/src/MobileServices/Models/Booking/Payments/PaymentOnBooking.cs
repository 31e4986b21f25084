/*
 * A payment recorded on a booking, with its account, code, status, creation date, optional
 * approval date and amounts.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments
{
    public class PaymentOnBooking
    {
        public int AccountId { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public string Code { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Read from and written to JSON as PaymentKey, and left out of the output when null.
        /// </summary>
        [JsonProperty(PropertyName = "PaymentKey", NullValueHandling = NullValueHandling.Ignore)]
        public string Key { get; set; }
        public PaymentStatus Status { get; set; }
        public PaymentAmounts Amounts { get; set; }
    }
}
