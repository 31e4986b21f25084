/*
 * Describes a payment to be made with a named payment method: its method code, amount, optional
 * currency, optional number of installments and optional extra field values. Newtonsoft.Json
 * serializes each property under the name in its JsonProperty attribute. Validate enforces the
 * code's presence and length, the amount range, the currency length and the installment range, and
 * it throws a ValidationException on the first rule broken.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentMethodRequest
    {
        /// <summary>
        /// Initializes a new instance of the PaymentMethodRequest class.
        /// </summary>
        public PaymentMethodRequest()
        {
            // Leaves PaymentMethodCode null and Amount at 0.0. The amount passes Validate's range,
            // but the null code does not.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodRequest class.
        /// </summary>
        public PaymentMethodRequest(string paymentMethodCode, double amount, PaymentMethodRequestPaymentFields paymentFields = default(PaymentMethodRequestPaymentFields), string currencyCode = default(string), int? installments = default(int?))
        {
            // The code and amount are positional. Amount is a non-nullable double, so it is always
            // present in the serialized request, even when it is 0.
            PaymentMethodCode = paymentMethodCode;
            Amount = amount;
            PaymentFields = paymentFields;
            CurrencyCode = currencyCode;
            Installments = installments;
            CustomInit();
        }

        /// <summary>
        /// Gets or sets paymentMethodCode
        /// </summary>
        [JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets paymentFields
        /// </summary>
        [JsonProperty(PropertyName = "paymentFields")]
        public PaymentMethodRequestPaymentFields PaymentFields { get; set; }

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
            // The code must be non-null and 1 to 2 characters long. An empty string fails
            // MinLength 1, and a 3-character code such as "ABC" fails MaxLength 2.
            if (PaymentMethodCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            if (PaymentMethodCode != null)
            {
                if (PaymentMethodCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PaymentMethodCode", 1);
                }
            }
            // The amount must lie between 0 and int.MaxValue inclusive, with int.MaxValue
            // converted to the double 2147483647.0. So 2147483647 passes, 2147483647.5 throws
            // InclusiveMaximum, and a fractional amount such as 12.34 passes.
            if (Amount > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Amount", int.MaxValue);
            }
            if (Amount < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Amount", 0);
            }
            // A null CurrencyCode skips this check; a non-null one may have up to 3 characters.
            // PaymentFields is not validated, since its type has no Validate method.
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
            // Installments is nullable, and a comparison with null is false, so null skips both
            // checks. Otherwise the value must be between 1 and 32767: 0 throws InclusiveMinimum
            // with 1, and 40000 throws InclusiveMaximum with 32767.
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
        /// Initializes a new instance of the PaymentMethodRequest class.
        /// </summary>
        partial void CustomInit();
    }
}
