using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The details about a market between an origin and destination station,
    /// including schedule information.
    /// </summary>
    public class TransportationDesignator
    {
        /// <summary>
        /// Initializes a new instance of the TransportationDesignator class.
        /// </summary>
        public TransportationDesignator()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TransportationDesignator class.
        /// </summary>
        public TransportationDesignator(string destination = default(string), string origin = default(string), System.DateTime? arrival = default(System.DateTime?), System.DateTime? departure = default(System.DateTime?))
            : this()
        {
            // All fields are optional; Validate only checks lengths of the station codes that are
            // present.
            Destination = destination;
            Origin = origin;
            Arrival = arrival;
            Departure = departure;
        }

        /// <summary>
        /// Gets or sets the 3-character arrival station code for the
        /// transportation
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the 3-character departure station for the transportation
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets arrival time for the transportation
        /// </summary>
        [JsonProperty(PropertyName = "arrival")]
        public System.DateTime? Arrival { get; set; }

        /// <summary>
        /// Gets or sets departure time for the transportation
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
            // Station codes are capped at 3 characters but not required, so null or a shorter code
            // passes, e.g. "AB" is accepted.
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                // Length cannot be below zero, so this branch never throws.
                if (Destination.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 0);
                }
            }
            // Origin follows the same rule: null allowed, more than 3 characters throws MaxLength.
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
