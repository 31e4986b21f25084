using Newtonsoft.Json;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityFlightCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityFlightCriteria
        /// class.
        /// </summary>
        public AvailabilityFlightCriteria()
        {
            // The parameterless constructor leaves every field null, and all the nulls pass
            // Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityFlightCriteria
        /// class.
        /// </summary>
        /// <param name="carrierCode">Gets or sets carrier code
        /// for a specific flight to look up</param>
        /// <param name="flightNumber">Gets or sets flight number
        /// for specific flight to look up</param>
        /// <param name="type">Gets or sets flight designator
        /// type. Valid values are ConnectingFlights,
        /// SpecificFlights</param>
        /// <param name="maxConnectingFlights">Gets or sets max
        /// connecting flights to
        /// consider</param>
        public AvailabilityFlightCriteria(string carrierCode = default(string), string flightNumber = default(string), string type = default(string), int? maxConnectingFlights = default(int?))
        {
            // The carrier code, when given, must be 2 or 3 characters long.
            CarrierCode = carrierCode;
            FlightNumber = flightNumber;
            Type = type;
            // MaxConnectingFlights has no range check here.
            MaxConnectingFlights = maxConnectingFlights;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets carrier code for a specific flight to look up
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets flight number for specific flight to look up
        /// </summary>
        [JsonProperty(PropertyName = "flightNumber")]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets flight designator type. Valid values are
        /// ConnectingFlights, SpecificFlights
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets max connecting flights to consider
        /// </summary>
        [JsonProperty(PropertyName = "maxConnectingFlights")]
        public int? MaxConnectingFlights { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null carrier code skips both length checks.
            if (CarrierCode != null)
            {
                // For example, a 4-character code fails as MaxLength.
                if (CarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CarrierCode", 3);
                }
                // A single character fails here, and so does an empty string. A 2-character code
                // is the shortest accepted.
                if (CarrierCode.Length < 2)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CarrierCode", 2);
                }
            }
            // The flight number may hold at most 4 characters. For example, "12345" fails as
            // MaxLength.
            if (FlightNumber != null)
            {
                if (FlightNumber.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FlightNumber", 4);
                }
                if (FlightNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FlightNumber", 0);
                }
            }
        }
    }
}
