namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// A unique set of requested code values.
    /// </summary>
    public partial class LowFareAvailabilityCodeCriteria
    {
        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityCodeCriteria class.
        /// </summary>
        public LowFareAvailabilityCodeCriteria()
        {
            // All codes are optional. Validate only bounds their lengths.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityCodeCriteria class.
        /// </summary>
        public LowFareAvailabilityCodeCriteria(string currency = default(string), string sourceOrganization = default(string), string promotionCode = default(string))
        {
            // Values are stored unchecked. Call Validate before sending.
            Currency = currency;
            SourceOrganization = sourceOrganization;
            PromotionCode = promotionCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the currency to use when requesting rates.
        /// </summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Get or set the organization code. Used to designate which business
        /// should receive revenue.
        /// </summary>
        [JsonProperty(PropertyName = "sourceOrganization")]
        public string SourceOrganization { get; set; }

        /// <summary>
        /// Get or set the promotion code.
        /// </summary>
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null Currency skips both checks. Only strings longer than 3 characters fail, so
            // "EU" passes.
            if (Currency != null)
            {
                if (Currency.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Currency", 3);
                }
            }
            // A string length is never negative, so this minimum-length check never throws.
            if (Currency != null)
            {
                if (Currency.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Currency", 0);
                }
            }
            // SourceOrganization may be up to 10 characters. For example, 11 characters throws
            // MaxLength with the limit 10.
            if (SourceOrganization != null)
            {
                if (SourceOrganization.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SourceOrganization", 10);
                }
            }
            // Never throws, because Length cannot be below zero.
            if (SourceOrganization != null)
            {
                if (SourceOrganization.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SourceOrganization", 0);
                }
            }
            // PromotionCode is capped at 8 characters, and an empty string is accepted.
            if (PromotionCode != null)
            {
                if (PromotionCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PromotionCode", 8);
                }
            }
            // Never throws, for the same reason as the other zero-minimum checks.
            if (PromotionCode != null)
            {
                if (PromotionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PromotionCode", 0);
                }
            }
        }
    }
}
