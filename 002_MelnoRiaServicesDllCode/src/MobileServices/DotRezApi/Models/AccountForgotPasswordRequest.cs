using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Account recovery request
    /// </summary>
    public class AccountForgotPasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the AccountForgotPasswordRequest
        /// class.
        /// </summary>
        public AccountForgotPasswordRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AccountForgotPasswordRequest
        /// class.
        /// </summary>
        public AccountForgotPasswordRequest(string domainCode, string username = default(string), string alternateIdentifier = default(string))
        {
            // Username and AlternateIdentifier are both optional and are not checked. Only
            // DomainCode is required.
            Username = username;
            DomainCode = domainCode;
            AlternateIdentifier = alternateIdentifier;
        }

        /// <summary>
        /// Gets or sets the username to recover
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets domain code, required
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        /// <summary>
        /// Gets or sets alternate identifier
        /// </summary>
        [JsonProperty(PropertyName = "alternateIdentifier")]
        public string AlternateIdentifier { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (DomainCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DomainCode");
            }
            if (DomainCode != null)
            {
                // DomainCode must be non-null and at most 3 characters. For example, "DEF" passes,
                // while "DEFAULT" throws.
                if (DomainCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DomainCode", 3);
                }
                if (DomainCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DomainCode", 0);
                }
            }
        }
    }
}
