using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the base properties for Country records.
    /// </summary>
    public class CountryBase
    {
        /// <summary>
        /// Initializes a new instance of the CountryBase class.
        /// </summary>
        public CountryBase()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CountryBase class.
        /// </summary>
        public CountryBase(string countryCode, string countryCode3C, bool? apisCheckDocuments = default(bool?), bool? apisRequiredInbound = default(bool?), bool? apisRequiredOutbound = default(bool?), bool? appsRequiredInbound = default(bool?), bool? appsRequiredOutbound = default(bool?))
        {
            // The constructor stores every value as given and checks nothing; a null or over-long
            // code is only caught when Validate is called, so an object built here can still fail
            // validation later.
            ApisCheckDocuments = apisCheckDocuments;
            ApisRequiredInbound = apisRequiredInbound;
            ApisRequiredOutbound = apisRequiredOutbound;
            AppsRequiredInbound = appsRequiredInbound;
            AppsRequiredOutbound = appsRequiredOutbound;
            CountryCode = countryCode;
            CountryCode3C = countryCode3C;
        }
     
        /// <summary>
        /// Gets or sets is API documents check required
        /// </summary>
        [JsonProperty(PropertyName = "apisCheckDocuments")]
        public bool? ApisCheckDocuments { get; set; }

        /// <summary>
        /// Gets or sets is API required for inbound
        /// </summary>
        [JsonProperty(PropertyName = "apisRequiredInbound")]
        public bool? ApisRequiredInbound { get; set; }

        /// <summary>
        /// Gets or sets is API required for outbound
        /// </summary>
        [JsonProperty(PropertyName = "apisRequiredOutbound")]
        public bool? ApisRequiredOutbound { get; set; }

        /// <summary>
        /// Gets or sets is APPS required for inbound
        /// </summary>
        [JsonProperty(PropertyName = "appsRequiredInbound")]
        public bool? AppsRequiredInbound { get; set; }

        /// <summary>
        /// Gets or sets is APPS required for outbound
        /// </summary>
        [JsonProperty(PropertyName = "appsRequiredOutbound")]
        public bool? AppsRequiredOutbound { get; set; }

        /// <summary>
        /// Gets or sets country code 2 character
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets country code 3 character
        /// </summary>
        [JsonProperty(PropertyName = "countryCode3C")]
        public string CountryCode3C { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both codes are required, and the null checks run before the length checks, so a
            // missing code is reported as CannotBeNull rather than as a length error.
            if (CountryCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CountryCode");
            }
            if (CountryCode3C == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CountryCode3C");
            }
            // This block always runs here, because a null code has already thrown above.
            if (CountryCode != null)
            {
                // The 2-character code must be 1 to 2 characters long; for example "U" and "US"
                // pass, while "USA" throws MaxLength and "" throws MinLength.
                if (CountryCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode", 2);
                }
                if (CountryCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode", 1);
                }
            }
            // The 3-character code allows 1 to 3 characters, so a 2-character value also passes
            // here.
            if (CountryCode3C != null)
            {
                if (CountryCode3C.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode3C", 3);
                }
                if (CountryCode3C.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode3C", 1);
                }
            }
        }
    }
}
