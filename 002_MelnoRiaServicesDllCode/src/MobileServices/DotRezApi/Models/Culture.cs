using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding culturespecific rendering information.
    /// </summary>
    public class Culture
    {
        /// <summary>
        /// Initializes a new instance of the Culture class.
        /// </summary>
        public Culture()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Culture class.
        /// </summary>
        public Culture(string cultureCode, string name = default(string), bool? inActive = default(bool?))
        {
            // CultureCode is positional but not checked here; a null value is only rejected when
            // Validate is called.
            CultureCode = cultureCode;
            this.Name = name;
            InActive = inActive;
        }

        /// <summary>
        /// Gets or sets culture code
        /// </summary>
        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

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
            // CultureCode is required and must be 1 to 17 characters long.
            if (CultureCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CultureCode");
            }
            if (CultureCode != null)
            {
                if (CultureCode.Length > 17)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CultureCode", 17);
                }
                if (CultureCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CultureCode", 1);
                }
            }
            // Name is optional and may be null or empty, but it can be at most 64 characters.
            if (Name != null)
            {
                if (this.Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (this.Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
        }
    }
}
