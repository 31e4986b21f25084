namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Booking source record. SourceCode is required, and CultureCode is capped at 17 characters.
    /// </summary>
    public class Source
    {
        /// <summary>
        /// Initializes a new instance of the Source class.
        /// </summary>
        public Source()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Source class.
        /// </summary>
        /// <param name="sourceCode">The source code. Must be in all capital letters</param>
        /// <param name="cultureCode">@CultureCode Type:  CultureCode MaxLength:  17</param>
        public Source(string sourceCode, string cultureCode = default(string), string description = default(string), string url = default(string), string discountCode = default(string), string skinCode = default(string), bool? inActive = default(bool?))
        {
            // SourceCode is documented as capitals only, but neither this constructor nor Validate
            // enforces that.
            SourceCode = sourceCode;
            CultureCode = cultureCode;
            Description = description;
            Url = url;
            DiscountCode = discountCode;
            SkinCode = skinCode;
            InActive = inActive;
        }

        [JsonProperty(PropertyName = "sourceCode")]
        public string SourceCode { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        [JsonProperty(PropertyName = "skinCode")]
        public string SkinCode { get; set; }

        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Null SourceCode is rejected, while an empty string passes.
            if (SourceCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "SourceCode");
            }
            if (CultureCode != null)
            {
                // CultureCode may be up to 17 characters, so a 17-character value passes and an
                // 18-character one throws. Null skips the check.
                if (CultureCode.Length > 17)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CultureCode", 17);
                }
                if (CultureCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CultureCode", 0);
                }
            }
        }
    }
}
