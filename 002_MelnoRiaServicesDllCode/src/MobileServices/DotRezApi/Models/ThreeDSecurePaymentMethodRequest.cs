namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// Request to complete 3DSecure authentication
    /// </summary>
    public class ThreeDSecurePaymentMethodRequest
    {
        /// <summary>
        /// Initializes a new instance of the ThreeDSecurePaymentMethodRequest
        /// class.
        /// </summary>
        public ThreeDSecurePaymentMethodRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ThreeDSecurePaymentMethodRequest
        /// class.
        /// </summary>
        public ThreeDSecurePaymentMethodRequest(string paymentMethodCode, double amount, string paRes = default(string), ThreeDSecurePaymentMethodRequestPaymentFields paymentFields = default(ThreeDSecurePaymentMethodRequestPaymentFields), string currencyCode = default(string), int? installments = default(int?))
        {
            // PaymentMethodCode and Amount are the required constructor arguments. PaRes is
            // optional even though it is the first property.
            PaRes = paRes;
            PaymentMethodCode = paymentMethodCode;
            Amount = amount;
            PaymentFields = paymentFields;
            CurrencyCode = currencyCode;
            Installments = installments;
        }

        /// <summary>
        /// Gets or sets payment authentication in respone to paReq
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "paRes")]
        public string PaRes { get; set; }

        /// <summary>
        /// Gets or sets payment method code used for the transaction
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "paymentMethodCode")]
        public string PaymentMethodCode { get; set; }

        /// <summary>
        /// Gets or sets amount for transaction to represent processing cost of
        /// payment method in customer's currecny of amount paid
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets payment method information used with transaction
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "paymentFields")]
        public ThreeDSecurePaymentMethodRequestPaymentFields PaymentFields { get; set; }

        /// <summary>
        /// Gets or sets currency code for transaction, if applicable
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets amount of installment used with transaction
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "installments")]
        public int? Installments { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // PaymentMethodCode must not be null and must hold 1 or 2 characters.
            if (PaymentMethodCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "PaymentMethodCode");
            }
            if (PaymentMethodCode != null)
            {
                if (PaymentMethodCode.Length > 2)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "PaymentMethodCode", 2);
                }
                if (PaymentMethodCode.Length < 1)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "PaymentMethodCode", 1);
                }
            }
            // Amount is a non-nullable double. It is always checked and must lie in the range 0 to
            // 2147483647, so 0 passes and -0.01 throws.
            if (Amount > 2147483647)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Amount", 2147483647);
            }
            if (Amount < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Amount", 0);
            }
            // A null CurrencyCode is allowed. A set CurrencyCode may hold at most 3 characters.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            // A null Installments passes because lifted comparisons on null return false. A set
            // value must be between 1 and 32767.
            if (Installments > 32767)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Installments", 32767);
            }
            if (Installments < 1)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Installments", 1);
            }
        }
    }
}
