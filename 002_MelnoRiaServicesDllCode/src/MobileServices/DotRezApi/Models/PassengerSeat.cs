/*
 * Describes one seat assignment for a passenger on a leg, mapped by Json.NET to camel-case keys.
 * It holds compartment and unit designators, seat details, the departure and arrival stations, and
 * keys linking it to a passenger and a unit. Validate checks the length of CompartmentDesignator
 * and the lower bound of Penalty. It also requires each station that is given to have exactly
 * three characters, and does not call into SeatInformation. Failures throw
 * Microsoft.Rest.ValidationException, and the first one stops the rest.
 */
using Newtonsoft.Json;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerSeat
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSeat class.
        /// </summary>
        public PassengerSeat()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSeat class.
        /// </summary>
        public PassengerSeat(string compartmentDesignator = default(string), int? penalty = default(int?), string unitDesignator = default(string), SeatInfo seatInformation = default(SeatInfo), string arrivalStation = default(string), string departureStation = default(string), string passengerKey = default(string), string unitKey = default(string))
        {
            // Every argument is optional and stored as given, so Validate accepts a seat built
            // with no arguments.
            CompartmentDesignator = compartmentDesignator;
            Penalty = penalty;
            UnitDesignator = unitDesignator;
            SeatInformation = seatInformation;
            ArrivalStation = arrivalStation;
            DepartureStation = departureStation;
            PassengerKey = passengerKey;
            UnitKey = unitKey;
        }

        [JsonProperty(PropertyName = "compartmentDesignator")]
        public string CompartmentDesignator { get; set; }

        [JsonProperty(PropertyName = "penalty")]
        public int? Penalty { get; set; }

        [JsonProperty(PropertyName = "unitDesignator")]
        public string UnitDesignator { get; set; }

        /// <summary>
        /// Validate does not call SeatInformation.Validate or inspect this object in any way.
        /// </summary>
        [JsonProperty(PropertyName = "seatInformation")]
        public SeatInfo SeatInformation { get; set; }

        [JsonProperty(PropertyName = "arrivalStation")]
        public string ArrivalStation { get; set; }

        [JsonProperty(PropertyName = "departureStation")]
        public string DepartureStation { get; set; }

        /// <summary>
        /// PassengerKey, UnitKey and UnitDesignator have no rules in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        [JsonProperty(PropertyName = "unitKey")]
        public string UnitKey { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (CompartmentDesignator != null)
            {
                // CompartmentDesignator may be at most two characters. "Y" passes, "ABC" throws
                // MaxLength, and null skips the check.
                if (CompartmentDesignator.Length > 2)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CompartmentDesignator", 2);
                }
                if (CompartmentDesignator.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CompartmentDesignator", 0);
                }
            }
            if (Penalty > int.MaxValue)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMaximum, "Penalty", int.MaxValue);
            }
            // Penalty is int?, and a comparison against null is false, so a missing penalty
            // passes. Zero passes and -5 throws InclusiveMinimum.
            if (Penalty < 0)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.InclusiveMinimum, "Penalty", 0);
            }
            if (ArrivalStation != null)
            {
                // The maximum and minimum are both 3, so a station must be exactly three
                // characters. "AB" throws MinLength, "ABCD" throws MaxLength, and null is skipped.
                if (ArrivalStation.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "ArrivalStation", 3);
                }
                if (ArrivalStation.Length < 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "ArrivalStation", 3);
                }
            }
            // DepartureStation follows the same three-character rule. It is checked after
            // ArrivalStation, so when both are wrong, only the arrival error is reported.
            if (DepartureStation != null)
            {
                if (DepartureStation.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "DepartureStation", 3);
                }
                if (DepartureStation.Length < 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "DepartureStation", 3);
                }
            }
        }
    }
}
