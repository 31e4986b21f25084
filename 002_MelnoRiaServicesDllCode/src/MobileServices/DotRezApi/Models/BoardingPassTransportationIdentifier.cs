namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents the identifier for a boarding pass's transportation.
    /// </summary>
    public partial class BoardingPassTransportationIdentifier
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassTransportationIdentifier class.
        /// </summary>
        public BoardingPassTransportationIdentifier()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassTransportationIdentifier class.
        /// </summary>
        public BoardingPassTransportationIdentifier(string identifier, string carrierCode, string carrierName = default(string), string opSuffix = default(string))
        {
            // identifier and carrierCode are required parameters, but null can still be passed; it
            // is only rejected by Validate.
            CarrierName = carrierName;
            Identifier = identifier;
            CarrierCode = carrierCode;
            OpSuffix = opSuffix;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the carrier name.
        /// </summary>
        [JsonProperty(PropertyName = "carrierName")]
        public string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the flight number.
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the carrier code.
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the operation suffix.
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
            // The null checks for both required fields run before any length check, so a missing
            // Identifier is reported before a bad CarrierCode.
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
                // The Identifier may be empty or up to 4 characters; for example "1234" passes and
                // "12345" throws.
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
                // CarrierCode must be 2 or 3 characters long; for example "X" throws MinLength,
                // "XY" passes and "WXYZ" throws MaxLength.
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
