namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Market Object containing directional City Pair.
    /// </summary>
    public partial class MarketDesignator
    {
        /// <summary>
        /// Initializes a new instance of the MarketDesignator class.
        /// </summary>
        public MarketDesignator()
        {
          // The parameterless constructor leaves Origin and Destination null and DepartureDate at
          // DateTime.MinValue. Validate rejects the null station codes.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MarketDesignator class.
        /// </summary>
        /// <param name="destination">Max length = 3</param>
        /// <param name="origin">Max length = 3</param>
        public MarketDesignator(string destination, string origin, System.DateTime departureDate)
        {
            // Arguments are stored unchecked. Call Validate before sending to enforce the non-null
            // and three-character rules.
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
            // Both station codes are required. These null checks run first, so a missing code
            // throws CannotBeNull rather than a length error.
            if (Destination == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Destination");
            }
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            // After the null checks, each code may be at most three characters. An empty string
            // still passes.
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
