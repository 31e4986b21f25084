using System;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Holds a phone number.
    /// </summary>
    public class PhoneNumber
    {
        /// <summary>
        /// Initializes a new instance of the PhoneNumber class.
        /// </summary>
        public PhoneNumber()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PhoneNumber class.
        /// </summary>
        public PhoneNumber(string type, string number)
        {
            // Both arguments are required by the constructor signature, yet nothing here rejects
            // null. The rejection happens in Validate.
            Type = type;
            Number = number;
        }

        /// <summary>
        /// The type of phone number (person, business, agent, guest)
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// The phone number. (translatable as it can contain format codes
        /// for use within an auto dialing system.)
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Type must be present, but its content and length are not checked. Only Number has a
            // length limit.
            if (Type == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Type");
            }
            if (Number == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Number");
            }
            if (Number != null)
            {
                // The limit counts every character, including any format codes. For example, "+1
                // (555) 010-0000" is 17 characters and passes.
                if (Number.Length > 20)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Number", 20);
                }
                if (Number.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Number", 0);
                }
            }
        }
    }
}
