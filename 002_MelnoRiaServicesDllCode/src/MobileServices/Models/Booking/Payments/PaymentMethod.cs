/*
 * Property bag describing one payment method and its rules: whether it is allowed or inactive,
 * whether it accepts deposits, zero amounts and partial refunds, how refunds are handled, and its
 * installment and restriction-hour limits. Its input fields are kept in PaymentMethodFields, a
 * dictionary of PaymentMethodField keyed by string. FeeCode and TraceQueueCode are typed as
 * object, so any JSON value can be read into them. The numeric type codes are plain ints, not
 * enums.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments
{
    /// <summary>
    /// This corresponds to MobileAbstractions.Models.Bookings.Payment.PaymentMethod
    /// Need this here for serialization
    /// </summary>
    public class PaymentMethod
    {
        public string PaymentMethodCode { get; set; }
        public bool AllowDeposit { get; set; }
        public bool Allowed { get; set; }
        public bool AllowZeroAmount { get; set; }
        public bool Commissionable { get; set; }
        public int DccType { get; set; }
        public bool DisallowPartialRefund { get; set; }
        public object FeeCode { get; set; }
        public bool InActive { get; set; }
        public int MaxInstallments { get; set; }
        public string Name { get; set; }
        public Dictionary<string, PaymentMethodField> PaymentMethodFields { get; set; }
        public int PaymentMethodType { get; set; }
        public int PaymentRefundType { get; set; }
        public bool ProportionalRefund { get; set; }
        public bool RefundableByAgent { get; set; }
        public int RefundCurrencyControl { get; set; }
        public int RestrictionHours { get; set; }
        public bool SystemControlled { get; set; }
        public object TraceQueueCode { get; set; }
        public bool ValidationRequired { get; set; }
    }
}
