using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityCodeCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityCodeCriteria
        /// class.
        /// </summary>
        public AvailabilityCodeCriteria()
        {
            // The parameterless constructor leaves every code null, and all the nulls pass
            // Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityCodeCriteria
        /// class.
        /// </summary>
        /// <param name="currency">Gets or sets the currency
        /// used</param>
        /// <param name="fareDiscountCode">Gets or sets the
        /// discount code for agent/online
        /// discounting</param>
        /// <param name="promotionCode">Gets or sets the
        /// promotion code for business promotion
        /// code</param>
        /// <param name="sourceOrganization">Gets or sets the
        /// source organization</param>
        /// <param name="currentSourceOrganization">Gets or sets
        /// the current source organization</param>
        public AvailabilityCodeCriteria(string currency = default(string), string fareDiscountCode = default(string), string promotionCode = default(string), string sourceOrganization = default(string), string currentSourceOrganization = default(string))
        {
            // Every code is optional. Length limits apply only to non-null values.
            Currency = currency;
            FareDiscountCode = fareDiscountCode;
            PromotionCode = promotionCode;
            SourceOrganization = sourceOrganization;
            CurrentSourceOrganization = currentSourceOrganization;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the currency used
        /// </summary>
        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or sets the discount code for agent/online
        /// discounting
        /// </summary>
        [JsonProperty(PropertyName = "fareDiscountCode")]
        public string FareDiscountCode { get; set; }

        /// <summary>
        /// Gets or sets the promotion code for business promotion
        /// code
        /// </summary>
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        /// <summary>
        /// Gets or sets the source organization
        /// </summary>
        [JsonProperty(PropertyName = "sourceOrganization")]
        public string SourceOrganization { get; set; }

        /// <summary>
        /// Gets or sets the current source organization
        /// </summary>
        [JsonProperty(PropertyName = "currentSourceOrganization")]
        public string CurrentSourceOrganization { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A non-null currency may hold at most 3 characters.
            if (this.Currency != null)
            {
                // For example, "USD" passes and "USDD" fails as MaxLength.
                if (this.Currency.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Currency", 3);
                }
                if (this.Currency.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Currency", 0);
                }
            }
            // The fare discount code may hold at most 8 characters.
            if (FareDiscountCode != null)
            {
                if (FareDiscountCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FareDiscountCode", 8);
                }
                if (FareDiscountCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FareDiscountCode", 0);
                }
            }
            // The promotion code has the same 8-character limit as the discount code.
            if (PromotionCode != null)
            {
                if (PromotionCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PromotionCode", 8);
                }
                if (PromotionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PromotionCode", 0);
                }
            }
            // The source organization may hold at most 10 characters.
            if (SourceOrganization != null)
            {
                if (SourceOrganization.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "SourceOrganization", 10);
                }
                if (SourceOrganization.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "SourceOrganization", 0);
                }
            }
            // The current source organization has the same 10-character limit.
            if (CurrentSourceOrganization != null)
            {
                if (CurrentSourceOrganization.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrentSourceOrganization", 10);
                }
                if (CurrentSourceOrganization.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrentSourceOrganization", 0);
                }
            }
        }
    }
}
