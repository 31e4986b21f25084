using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the properties of a Currency.
    /// </summary>
    public class CurrencyV2
    {
        /// <summary>
        /// Initializes a new instance of the CurrencyV2 class.
        /// </summary>
        public CurrencyV2()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CurrencyV2 class.
        /// </summary>
        public CurrencyV2(string currencyCode, string description = default(string), double? roundFactor = default(double?), int? displayDigits = default(int?), string displayPrefix = default(string), string displaySuffix = default(string), bool? inActive = default(bool?))
        {
            // This class carries the same fields as Currency plus DisplayDigits, and both classes
            // apply the same length rules.
            CurrencyCode = currencyCode;
            Description = description;
            RoundFactor = roundFactor;
            // DisplayDigits is nullable and has no range check, so negative values pass Validate.
            DisplayDigits = displayDigits;
            DisplayPrefix = displayPrefix;
            DisplaySuffix = displaySuffix;
            InActive = inActive;
        }

        /// <summary>
        /// Gets or sets currency code
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets round factor
        /// </summary>
        [JsonProperty(PropertyName = "roundFactor")]
        public double? RoundFactor { get; set; }

        /// <summary>
        /// Gets or sets display digits
        /// </summary>
        [JsonProperty(PropertyName = "displayDigits")]
        public int? DisplayDigits { get; set; }

        /// <summary>
        /// Gets or sets display prefix
        /// </summary>
        [JsonProperty(PropertyName = "displayPrefix")]
        public string DisplayPrefix { get; set; }

        /// <summary>
        /// Gets or sets display suffix
        /// </summary>
        [JsonProperty(PropertyName = "displaySuffix")]
        public string DisplaySuffix { get; set; }

        /// <summary>
        /// Gets or sets inactive
        /// </summary>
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
            // CurrencyCode is required and must be 1 to 3 characters long.
            if (CurrencyCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CurrencyCode");
            }
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 1);
                }
            }
            // Description is optional and may be up to 128 characters.
            if (Description != null)
            {
                if (Description.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Description", 128);
                }
                if (Description.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Description", 0);
                }
            }
            // The display prefix and suffix are each optional and capped at 3 characters.
            if (DisplayPrefix != null)
            {
                if (DisplayPrefix.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DisplayPrefix", 3);
                }
                if (DisplayPrefix.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DisplayPrefix", 0);
                }
            }
            if (DisplaySuffix != null)
            {
                if (DisplaySuffix.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DisplaySuffix", 3);
                }
                if (DisplaySuffix.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DisplaySuffix", 0);
                }
            }
        }
    }
}
