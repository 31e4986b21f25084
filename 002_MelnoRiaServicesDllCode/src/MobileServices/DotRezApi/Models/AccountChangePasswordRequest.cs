using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Account change password request
    /// </summary>
    public class AccountChangePasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the AccountChangePasswordRequest
        /// class.
        /// </summary>
        public AccountChangePasswordRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AccountChangePasswordRequest
        /// class.
        /// </summary>
        public AccountChangePasswordRequest(Credentials credentials, string newPassword)
        {
            // Both parts are required by Validate. Credentials is only checked for null and is not
            // validated further here.
            Credentials = credentials;
            NewPassword = newPassword;
        }

        /// <summary>
        /// Gets or sets the credentials
        /// </summary>
        [JsonProperty(PropertyName = "credentials")]
        public Credentials Credentials { get; set; }

        /// <summary>
        /// Gets or sets the new password
        /// </summary>
        [JsonProperty(PropertyName = "newPassword")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Credentials == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Credentials");
            }
            if (NewPassword == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "NewPassword");
            }
            if (NewPassword != null)
            {
                // The new password is limited to 16 characters. An empty string passes, since only
                // null is rejected.
                if (NewPassword.Length > 16)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "NewPassword", 16);
                }
                if (NewPassword.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "NewPassword", 0);
                }
            }
        }
    }
}
