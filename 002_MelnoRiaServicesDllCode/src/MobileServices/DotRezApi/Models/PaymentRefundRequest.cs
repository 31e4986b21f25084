namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentRefundRequest
    {
        /// <summary>
        /// Initializes a new instance of the PaymentRefundRequest class.
        /// </summary>
        public PaymentRefundRequest()
        {
            // ParentPaymentKey and PaymentMethodCode stay null here, and Validate rejects them
            // until set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRefundRequest class.
        /// </summary>
        public PaymentRefundRequest(string parentPaymentKey, double amount, string paymentMethodCode, PaymentRefundRequestPaymentFields paymentFields = default(PaymentRefundRequestPaymentFields), string currencyCode = default(string))
        {
            // The required values parentPaymentKey, amount and paymentMethodCode come first in the
            // signature, in a different order from the property assignments below.
            ParentPaymentKey = parentPaymentKey;
            Amount = amount;
            PaymentFields = paymentFields;
            CurrencyCode = currencyCode;
            PaymentMethodCode = paymentMethodCode;
            // CustomInit runs after all assignments.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets parentPaymentKey
        /// </summary>
        [JsonProperty(PropertyName = "parentPaymentKey")]
        public string ParentPaymentKey { get; set; }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets paymentFields
        /// </summary>
        [JsonProperty(PropertyName = "paymentFields")]
        public PaymentRefundRequestPaymentFields PaymentFields { get; set; }

        /// <summary>
        /// Gets or sets currencyCode
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets paymentMethodCode
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // ParentPaymentKey only has to be non-null; no length is enforced, so an empty string
            // passes.
            if (ParentPaymentKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ParentPaymentKey");
            }
            // Both null checks run before the length checks, so ParentPaymentKey is reported first
            // when both are null.
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            // CurrencyCode is checked before PaymentMethodCode's length, so a 4-character currency
            // is reported even if the code is also too long.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (PaymentMethodCode != null)
            {
                // Same one-to-two-character range as PaymentMethodRequest: "" and "ABC" both
                // throw.
                if (PaymentMethodCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodCode", 1);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRefundRequest class.
        /// </summary>
        partial void CustomInit();
    }
}
