namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Market Information for the flown airlines and capacity.
    /// </summary>
    public partial class MarketInformation
    {
        /// <summary>
        /// Initializes a new instance of the MarketInformation class.
        /// </summary>
        public MarketInformation()
        {
          // Identifier, Origin and Destination start null here, and Validate rejects all three.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MarketInformation class.
        /// </summary>
        /// <param name="destination">Max length = 3</param>
        /// <param name="origin">Max length = 3</param>
        public MarketInformation(TransportationIdentifier identifier, string destination, string origin, System.DateTime departureDate)
        {
            // Nothing is checked on construction, so a null identifier is accepted until Validate
            // runs.
            Identifier = identifier;
            Destination = destination;
            Origin = origin;
            DepartureDate = departureDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets transportation identifier.
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public TransportationIdentifier Identifier { get; set; }

        /// <summary>
        /// Gets or sets destination place one of many provided for parsing and
        /// recognition OAK.
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets origin place one of many provided for parsing and
        /// recognition LAS.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets departure Date.
        /// </summary>
        [JsonProperty(PropertyName = "departureDate")]
        public System.DateTime DepartureDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null checks run in the order Identifier, Destination, Origin. Only the first
            // missing field is reported.
            if (Identifier == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Identifier");
            }
            if (Destination == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Destination");
            }
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            // The nested identifier is validated before the station-code lengths, so its own
            // exception surfaces first.
            if (Identifier != null)
            {
                Identifier.Validate();
            }
            // Destination and Origin are each limited to three characters, the same as in
            // MarketDesignator.
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 0);
                }
            }
            if (Origin != null)
            {
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 0);
                }
            }
        }
    }
}
