using System.Linq;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding information about a converted amount between currencies.
    /// </summary>
    public class CurrencyConversion
    {
        /// <summary>
        /// Initializes a new instance of the CurrencyConversion class.
        /// </summary>
        public CurrencyConversion()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CurrencyConversion class.
        /// </summary>
        public CurrencyConversion(double convertedAmount, string fromCurrencyCode, double exchangeRate, string toCurrencyCode, double amount)
        {
            // These are non-nullable doubles, so any amount or rate missing from the JSON
            // deserializes as 0 rather than null.
            ConvertedAmount = convertedAmount;
            FromCurrencyCode = fromCurrencyCode;
            ExchangeRate = exchangeRate;
            ToCurrencyCode = toCurrencyCode;
            this.Amount = amount;
        }

        /// <summary>
        /// Gets or sets converted amount
        /// </summary>
        [JsonProperty(PropertyName = "convertedAmount")]
        public double ConvertedAmount { get; set; }

        /// <summary>
        /// Gets or sets from currency code
        /// </summary>
        [JsonProperty(PropertyName = "fromCurrencyCode")]
        public string FromCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets exchange rate
        /// </summary>
        [JsonProperty(PropertyName = "exchangeRate")]
        public double ExchangeRate { get; set; }

        /// <summary>
        /// Gets or sets to currency code
        /// </summary>
        [JsonProperty(PropertyName = "toCurrencyCode")]
        public string ToCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets amount to convert
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both currency codes are required, and both are null-checked before their lengths are
            // checked.
            if (FromCurrencyCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "FromCurrencyCode");
            }
            if (ToCurrencyCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ToCurrencyCode");
            }
            // Each code must be 1 to 3 characters long. The amounts and the exchange rate are not
            // checked at all, so a zero or negative value still passes.
            if (FromCurrencyCode != null)
            {
                if (FromCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FromCurrencyCode", 3);
                }
                if (FromCurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FromCurrencyCode", 1);
                }
            }
            if (ToCurrencyCode != null)
            {
                if (ToCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ToCurrencyCode", 3);
                }
                if (ToCurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ToCurrencyCode", 1);
                }
            }
        }
    }
}
