using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Passenger types and quantities to search. Includes the passenger's
    /// resident information that is required for a fare search.
    /// </summary>
    public class PassengerTypeCriteria
    {
        /// <summary>
        /// Initializes a new instance of the PassengerTypeCriteria class.
        /// </summary>
        public PassengerTypeCriteria()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerTypeCriteria class.
        /// </summary>
        public PassengerTypeCriteria(IList<PassengerSearchCriteria> types, string residentCountry = default(string))
        {
            // Types is required, but an empty list passes Validate because only a null list
            // throws.
            Types = types;
            ResidentCountry = residentCountry;
        }

        /// <summary>
        /// Specifies the type of passenger and the quantity requested
        /// </summary>
        [JsonProperty(PropertyName = "types")]
        public IList<PassengerSearchCriteria> Types { get; set; }

        /// <summary>
        /// The country of residence for the purchaser. Used to determine
        /// applicable taxes and fees.
        /// </summary>
        [JsonProperty(PropertyName = "residentCountry")]
        public string ResidentCountry { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Types == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Types");
            }
            if (Types != null)
            {
                // Each type entry is validated in order, and the first failure throws. Null
                // entries are skipped.
                foreach (var element in Types)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (ResidentCountry != null)
            {
                // ResidentCountry is optional. When present it is limited to 2 characters, the
                // same limit as Address.CountryCode.
                if (ResidentCountry.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ResidentCountry", 2);
                }
                if (ResidentCountry.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ResidentCountry", 0);
                }
            }
        }
    }
}
