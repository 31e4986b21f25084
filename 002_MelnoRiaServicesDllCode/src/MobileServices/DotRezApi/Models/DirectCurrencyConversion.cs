using System;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The container of information needed to perform a direct currency
    /// conversion against a booking.
    /// </summary>
    public class DirectCurrencyConversion
    {
        /// <summary>
        /// Initializes a new instance of the DirectCurrencyConversion class.
        /// </summary>
        public DirectCurrencyConversion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DirectCurrencyConversion class.
        /// </summary>
        /// <param name="rateId">The unique identifier that identifies the
        /// conversion rate that is used to perform the currency conversion with
        /// the Direct Currency Conversion module. </param>
        /// <param name="currencyCode">The unique three letter identification of
        /// the currency from it's International Standards</param>
        /// <param name="rateValue">The monetary rate of conversion, used in
        /// conjuction with the rateKey to identify a specific currency
        /// conversion rate and monetary value. </param>
        /// <param name="amount">The localized monetary amount.</param>
        /// <param name="putInState">A boolean field that if true will put the
        /// travel summary for the booking in queue after the direct currency
        /// conversion process has been completed. </param>
        /// <param name="status">The status of the converted booking if
        /// putInState is true. </param>
        /// <param name="applicable">DEPRECATED - This field is no longer used
        /// and will be removed in future versions.
        /// </param>
        public DirectCurrencyConversion(System.Guid? rateId = default(System.Guid?), string currencyCode = default(string), double? rateValue = default(double?), double? amount = default(double?), string putInState = default(string), string status = default(string), bool? applicable = default(bool?))
        {
            // Every argument is optional, so a conversion can be built with only the fields a
            // given call needs.
            RateId = rateId;
            CurrencyCode = currencyCode;
            RateValue = rateValue;
            Amount = amount;
            // PutInState is carried as a string rather than a bool, so it is serialized as a JSON
            // string and any text is accepted here.
            PutInState = putInState;
            Status = status;
            // Applicable is still mapped to JSON so payloads that carry it keep round-tripping.
            Applicable = applicable;
        }

        /// <summary>
        /// Gets or sets the unique identifier that identifies the conversion
        /// rate that is used to perform the currency conversion with the Direct
        /// Currency Conversion module.
        /// </summary>
        [JsonProperty(PropertyName = "rateId")]
        public System.Guid? RateId { get; set; }

        /// <summary>
        /// Gets or sets the unique three letter identification of the currency
        /// from it's International Standards
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the monetary rate of conversion, used in conjuction
        /// with the rateKey to identify a specific currency conversion rate and
        /// monetary value.
        /// </summary>
        [JsonProperty(PropertyName = "rateValue")]
        public double? RateValue { get; set; }

        /// <summary>
        /// Gets or sets the localized monetary amount.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets a boolean field that if true will put the travel
        /// summary for the booking in queue after the direct currency
        /// conversion process has been completed.
        /// </summary>
        [JsonProperty(PropertyName = "putInState")]
        public string PutInState { get; set; }

        /// <summary>
        /// Gets or sets the status of the converted booking if putInState is
        /// true.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets deprecated - This field is no longer used and will be
        /// removed in future versions.
        /// </summary>
        [JsonProperty(PropertyName = "applicable")]
        public bool? Applicable { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null CurrencyCode is allowed and skips the length checks; a non-null code may be
            // at most 3 characters, so "USD" passes and "USDX" throws.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                // String length is never negative, so in practice only the upper bound can reject
                // a value.
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
