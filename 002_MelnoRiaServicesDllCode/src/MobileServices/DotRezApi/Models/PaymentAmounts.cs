namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Payment Amounts
    /// </summary>
    public class PaymentAmounts
    {
        /// <summary>
        /// Initializes a new instance of the Models.PaymentAmounts class.
        /// </summary>
        public PaymentAmounts() { }

        /// <summary>
        /// Initializes a new instance of the Models.PaymentAmounts class.
        /// </summary>
        /// <param name="amount">Amount</param>
        /// <param name="currencyCode">CurrencyCode</param>
        /// <param name="collected">Collected</param>
        /// <param name="collectedCurrencyCode">CollectedCurrencyCode</param>
        /// <param name="quoted">Quoted</param>
        /// <param name="quotedCurrencyCode">QuotedCurrencyCode</param>
        public PaymentAmounts(double? amount = default(double?), string currencyCode = default(string),
            double? collected = default(double?),
            string collectedCurrencyCode = default(string),
            double? quoted = default(double?), string quotedCurrencyCode = default(string))
        {
            // The amounts are never range-checked, so negative or zero values pass Validate. Only
            // the currency code lengths are enforced.
            Amount = amount;
            CurrencyCode = currencyCode;
            Collected = collected;
            CollectedCurrencyCode = collectedCurrencyCode;
            Quoted = quoted;
            QuotedCurrencyCode = quotedCurrencyCode;
        }

        /// <summary>
        /// Gets or sets amount
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets currencyCode
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]

        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets collected
        /// </summary>
        [JsonProperty(PropertyName = "collected")]

        public double? Collected { get; set; }

        /// <summary>
        /// Gets or sets collectedCurrencyCode
        /// </summary>
        [JsonProperty(PropertyName = "collectedCurrencyCode")]

        public string CollectedCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets quoted
        /// </summary>
        [JsonProperty(PropertyName = "quoted")]

        public double? Quoted { get; set; }

        /// <summary>
        /// Gets or sets quotedCurrencyCode
        /// </summary>
        [JsonProperty(PropertyName = "quotedCurrencyCode")]
        public string QuotedCurrencyCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Each currency code is optional but may be at most 3 characters long. For example, a
            // 4-character code throws MaxLength 3.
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

            if (CollectedCurrencyCode != null)
            {
                if (CollectedCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CollectedCurrencyCode", 3);
                }
                if (CollectedCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CollectedCurrencyCode", 0);
                }
            }

            if (QuotedCurrencyCode != null)
            {
                if (QuotedCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "QuotedCurrencyCode", 3);
                }
                if (QuotedCurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "QuotedCurrencyCode", 0);
                }
            }
        }
    }
}
