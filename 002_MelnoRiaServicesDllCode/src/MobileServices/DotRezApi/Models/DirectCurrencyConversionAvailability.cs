using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The container of information on the availability of a direct currency
    /// conversion.
    /// </summary>
    public class DirectCurrencyConversionAvailability
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DirectCurrencyConversionAvailability class.
        /// </summary>
        public DirectCurrencyConversionAvailability()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DirectCurrencyConversionAvailability class.
        /// </summary>
        /// <param name="dccKey">The unique string key identifier that
        /// identifies an available direct currency conversion rate to be used
        /// with the Direct Currency Conversion module.</param>
        /// <param name="currencyCode">The three character currency code that
        /// identifies the currency that is available for the Direct Currency
        /// Conversion module.  The is the International Standards code for the
        /// currency.</param>
        /// <param name="rate">The monetary conversion rate.</param>
        /// <param name="amount">The local monetary amount.</param>
        public DirectCurrencyConversionAvailability(string dccKey = default(string), string currencyCode = default(string), double? rate = default(double?), double? amount = default(double?))
        {
            // All fields are optional; Validate only checks CurrencyCode, so DccKey, Rate and
            // Amount are passed through unchecked.
            DccKey = dccKey;
            CurrencyCode = currencyCode;
            Rate = rate;
            Amount = amount;
        }

        /// <summary>
        /// Gets or sets the unique string key identifier that identifies an
        /// available direct currency conversion rate to be used with the Direct
        /// Currency Conversion module.
        /// </summary>
        [JsonProperty(PropertyName = "dccKey")]
        public string DccKey { get; set; }

        /// <summary>
        /// Gets or sets the three character currency code that identifies the
        /// currency that is available for the Direct Currency Conversion
        /// module.  The is the International Standards code for the currency.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the monetary conversion rate.
        /// </summary>
        [JsonProperty(PropertyName = "rate")]
        public double? Rate { get; set; }

        /// <summary>
        /// Gets or sets the local monetary amount.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null CurrencyCode is accepted; otherwise at most 3 characters, e.g. "EUR" passes
            // and "EURO" throws with MaxLength.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                // A string's length cannot go below zero, so this minimum of 0 never rejects
                // anything.
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
