using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The journey availability and fares.
    /// </summary>
    public class Trip
    {
        /// <summary>
        /// Initializes a new instance of the Trip class.
        /// </summary>
        public Trip()
        {
        }
        /// <summary>
        /// Initializes a new instance of the Trip class.
        /// </summary>
        /// <param name="origin">Origin station value</param>
        /// <param name="destination">Destination station value</param>
        public Trip(string origin, string destination, IList<JourneyAvailability> journeysAvailable = default(IList<JourneyAvailability>))
            : this()
        {
            // Origin and destination are required; a null journey list is allowed.
            Origin = origin;
            Destination = destination;
            JourneysAvailable = journeysAvailable;
        }

        /// <summary>
        /// Gets or sets origin station value
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets destination station value
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets available journeys. One journey for every date queried
        /// </summary>
        [JsonProperty(PropertyName = "journeysAvailable")]
        public IList<JourneyAvailability> JourneysAvailable { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Origin is checked before destination, so only the first missing station is reported.
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            if (Destination == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Destination");
            }
            if (Origin != null)
            {
                // Station codes here must be exactly 3 characters: "AB" throws MinLength and
                // "ABCD" throws MaxLength.
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 3);
                }
            }
            // A null list passes, and null entries inside it are skipped rather than rejected.
            if (JourneysAvailable != null)
            {
                foreach (var element in JourneysAvailable)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
