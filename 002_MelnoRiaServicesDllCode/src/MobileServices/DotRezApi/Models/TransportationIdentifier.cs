using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TransportationIdentifier
    /// </summary>
    public class TransportationIdentifier
    {
        /// <summary>
        /// Initializes a new instance of the TransportationIdentifier class.
        /// </summary>
        public TransportationIdentifier()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TransportationIdentifier class.
        /// </summary>
        /// <param name="identifier">Marketing flight or train number</param>
        /// <param name="carrierCode">Carrier code</param>
        public TransportationIdentifier(string identifier, string carrierCode, string opSuffix = default(string))
            : this()
        {
            // Identifier and carrier code are required parameters, yet the constructor does not
            // check them; Validate does.
            Identifier = identifier;
            CarrierCode = carrierCode;
            OpSuffix = opSuffix;
        }

        /// <summary>
        /// Gets or sets marketing flight or train number
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets carrier code
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets operating suffix
        /// </summary>
        [JsonProperty(PropertyName = "opSuffix")]
        public string OpSuffix { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Required-field checks run before length checks, so a null field reports CannotBeNull
            // rather than a length error.
            if (Identifier == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Identifier");
            }
            if (CarrierCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CarrierCode");
            }
            if (Identifier != null)
            {
                // The flight or train number may be at most 4 characters, e.g. "12345" throws
                // MaxLength.
                if (Identifier.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Identifier", 4);
                }
                if (Identifier.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Identifier", 0);
                }
            }
            if (CarrierCode != null)
            {
                // Carrier code must be 2 or 3 characters; a 1-character code throws MinLength and
                // a 4-character one throws MaxLength.
                if (CarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CarrierCode", 3);
                }
                if (CarrierCode.Length < 2)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CarrierCode", 2);
                }
            }
        }
    }
}
