namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentRequest
    {
        /// <summary>
        /// Initializes a new instance of the PaymentRequest class.
        /// </summary>
        public PaymentRequest()
        {
            // Amount stays 0, which passes Validate. Every other property here is optional.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRequest class.
        /// </summary>
        public PaymentRequest(double amount, PaymentRequestPaymentFields paymentFields = default(PaymentRequestPaymentFields), string currencyCode = default(string), int? installments = default(int?))
        {
            // Only amount is required positionally. There is no payment method code in this
            // request, unlike PaymentMethodRequest.
            Amount = amount;
            PaymentFields = paymentFields;
            CurrencyCode = currencyCode;
            Installments = installments;
            // CustomInit runs after all assignments.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets paymentFields
        /// </summary>
        [JsonProperty(PropertyName = "paymentFields")]
        public PaymentRequestPaymentFields PaymentFields { get; set; }

        /// <summary>
        /// Gets or sets currencyCode
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets installments
        /// </summary>
        [JsonProperty(PropertyName = "installments")]
        public int? Installments { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Compared as a double, so 2147483647 passes and 2147483647.5 throws. NaN passes both
            // bounds, since every comparison with NaN is false.
            if (Amount > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Amount", int.MaxValue);
            }
            if (Amount < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Amount", 0);
            }
            // CurrencyCode is optional, with up to 3 characters when set.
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
            // A null Installments passes both bounds, because lifted comparisons with null are
            // false. A set value must lie within 1..32767.
            if (Installments > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Installments", 32767);
            }
            if (Installments < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Installments", 1);
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRequest class.
        /// </summary>
        partial void CustomInit();
    }
}
