namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents the transportation designator for a board pass.
    /// </summary>
    public partial class BoardingPassTransportationDesignator
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassTransportationDesignator class.
        /// </summary>
        public BoardingPassTransportationDesignator()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassTransportationDesignator class.
        /// </summary>
        public BoardingPassTransportationDesignator(string destinationStationName = default(string), string destination = default(string), string originStationName = default(string), string origin = default(string), System.DateTime? arrival = default(System.DateTime?), System.DateTime? departure = default(System.DateTime?))
        {
            // Arguments are stored without checks; any length rules are applied only when Validate
            // is called.
            DestinationStationName = destinationStationName;
            Destination = destination;
            OriginStationName = originStationName;
            Origin = origin;
            Arrival = arrival;
            Departure = departure;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the destination station name.
        /// </summary>
        [JsonProperty(PropertyName = "destinationStationName")]
        public string DestinationStationName { get; set; }

        /// <summary>
        /// Gets or sets the destination code.
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the origin station name.
        /// </summary>
        [JsonProperty(PropertyName = "originStationName")]
        public string OriginStationName { get; set; }

        /// <summary>
        /// Gets or sets the origin code.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the arrival.
        /// </summary>
        [JsonProperty(PropertyName = "arrival")]
        public System.DateTime? Arrival { get; set; }

        /// <summary>
        /// Gets or sets the departure.
        /// </summary>
        [JsonProperty(PropertyName = "departure")]
        public System.DateTime? Departure { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null Destination or Origin passes validation; only strings that are present are
            // length-checked.
            if (Destination != null)
            {
                // An empty string passes; for example "AB" and "ABC" pass while "ABCD" throws
                // MaxLength.
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                // String.Length is never negative, so this MinLength branch can never throw.
                if (Destination.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 0);
                }
            }
            if (Origin != null)
            {
                // Origin follows the same rule: 0 to 3 characters when present.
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
