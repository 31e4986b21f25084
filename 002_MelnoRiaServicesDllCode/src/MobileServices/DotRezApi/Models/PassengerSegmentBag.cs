/*
 * Links a bag to a passenger and to a segment's departure and arrival stations, with an optional
 * key, status and tag, mapped to JSON by Json.NET. Validate first requires PassengerKey,
 * ArrivalStation and DepartureStation to be present. It then requires each station to be exactly
 * three characters and OsTag to be at most 32. It throws Microsoft.Rest.ValidationException at the
 * first failure.
 */
using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerSegmentBag
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSegmentBag class.
        /// </summary>
        public PassengerSegmentBag()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSegmentBag class.
        /// </summary>
        public PassengerSegmentBag(string passengerKey, string arrivalStation, string departureStation, string baggageKey = default(string), string status = default(string), string osTag = default(string))
        {
            // The three required constructor arguments are the ones Validate rejects when null. An
            // object made with the parameterless constructor fails Validate until all three are
            // set.
            BaggageKey = baggageKey;
            PassengerKey = passengerKey;
            ArrivalStation = arrivalStation;
            Status = status;
            DepartureStation = departureStation;
            OsTag = osTag;
        }

        [JsonProperty(PropertyName = "baggageKey")]
        public string BaggageKey { get; set; }

        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        [JsonProperty(PropertyName = "arrivalStation")]
        public string ArrivalStation { get; set; }

        /// <summary>
        /// Status and BaggageKey have no rules in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "departureStation")]
        public string DepartureStation { get; set; }

        [JsonProperty(PropertyName = "osTag")]
        public string OsTag { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // All null checks come before any length check. With ArrivalStation "AB" and
            // DepartureStation null, the error is CannotBeNull for DepartureStation, not MinLength
            // for ArrivalStation.
            if (PassengerKey == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "PassengerKey");
            }
            if (ArrivalStation == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "ArrivalStation");
            }
            if (DepartureStation == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "DepartureStation");
            }
            if (ArrivalStation != null)
            {
                // A station must be exactly three characters, so "AB" throws MinLength and "ABCD"
                // throws MaxLength.
                if (ArrivalStation.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "ArrivalStation", 3);
                }
                if (ArrivalStation.Length < 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "ArrivalStation", 3);
                }
            }
            if (DepartureStation != null)
            {
                // DepartureStation follows the same exact-length rule and is checked after
                // ArrivalStation.
                if (DepartureStation.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "DepartureStation", 3);
                }
                if (DepartureStation.Length < 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "DepartureStation", 3);
                }
            }
            if (OsTag != null)
            {
                // OsTag may be up to 32 characters, and null skips the check.
                if (OsTag.Length > 32)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "OsTag", 32);
                }
                if (OsTag.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "OsTag", 0);
                }
            }
        }
    }
}
