/*
 * Carries operational data as JSON: arrival and departure gates, block, touchdown and airborne
 * times, status and note strings, a baggage claim, a departure event and a tail number. Each
 * property maps to a camelCase JSON key through JsonProperty, and the constructor with optional
 * arguments copies them one to one. Validate works in a fixed order. It first hands off to the two
 * GateInformation objects when they are present, then applies maximum lengths to four strings, and
 * throws ValidationException at the first failure. The times, the status strings and
 * DepartureTimes are not examined.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OperationsInformation
    {
        public OperationsInformation() { }


        /// <summary>
        /// All arguments are optional and default to null. A caller can set only the gates or only
        /// the times and leave the rest null, and Validate accepts those nulls.
        /// </summary>
        public OperationsInformation(GateInformation arrivalGate = default(GateInformation), DateTime? estimatedArrivalTime = default(DateTime?), GateInformation departureGate = default(GateInformation), DateTime? actualOffBlockTime = default(DateTime?), DateTime? actualOnBlockTime = default(DateTime?), DateTime? actualTouchDownTime = default(DateTime?), DateTime? airborneTime = default(DateTime?), string arrivalNote = default(string), string arrivalStatus = default(string), string baggageClaim = default(string), string departureNote = default(string), string departureStatus = default(string), DepartureEvent departureTimes = default(DepartureEvent), DateTime? standardArrivalTime = default(DateTime?), string tailNumber = default(string))
        {
            ArrivalGate = arrivalGate;
            EstimatedArrivalTime = estimatedArrivalTime;
            DepartureGate = departureGate;
            ActualOffBlockTime = actualOffBlockTime;
            ActualOnBlockTime = actualOnBlockTime;
            ActualTouchDownTime = actualTouchDownTime;
            AirborneTime = airborneTime;
            ArrivalNote = arrivalNote;
            ArrivalStatus = arrivalStatus;
            BaggageClaim = baggageClaim;
            DepartureNote = departureNote;
            DepartureStatus = departureStatus;
            DepartureTimes = departureTimes;
            StandardArrivalTime = standardArrivalTime;
            TailNumber = tailNumber;
        }

        [JsonProperty(PropertyName = "arrivalGate")]
        public GateInformation ArrivalGate { get; set; }

        [JsonProperty(PropertyName = "estimatedArrivalTime")]
        public DateTime? EstimatedArrivalTime { get; set; }

        [JsonProperty(PropertyName = "departureGate")]
        public GateInformation DepartureGate { get; set; }

        [JsonProperty(PropertyName = "actualOffBlockTime")]
        public DateTime? ActualOffBlockTime { get; set; }

        [JsonProperty(PropertyName = "actualOnBlockTime")]
        public DateTime? ActualOnBlockTime { get; set; }

        [JsonProperty(PropertyName = "actualTouchDownTime")]
        public DateTime? ActualTouchDownTime { get; set; }

        [JsonProperty(PropertyName = "airborneTime")]
        public DateTime? AirborneTime { get; set; }

        [JsonProperty(PropertyName = "arrivalNote")]
        public string ArrivalNote { get; set; }

        [JsonProperty(PropertyName = "arrivalStatus")]
        public string ArrivalStatus { get; set; }

        [JsonProperty(PropertyName = "baggageClaim")]
        public string BaggageClaim { get; set; }

        [JsonProperty(PropertyName = "departureNote")]
        public string DepartureNote { get; set; }

        [JsonProperty(PropertyName = "departureStatus")]
        public string DepartureStatus { get; set; }

        /// <summary>
        /// DepartureTimes holds a nested DepartureEvent that Validate does not visit.
        /// </summary>
        [JsonProperty(PropertyName = "departureTimes")]
        public DepartureEvent DepartureTimes { get; set; }

        [JsonProperty(PropertyName = "standardArrivalTime")]
        public DateTime? StandardArrivalTime { get; set; }

        [JsonProperty(PropertyName = "tailNumber")]
        public string TailNumber { get; set; }

        /// <summary>
        /// The nested gates are validated before this object's own strings, so a gate error is
        /// raised even when a note is also too long.
        /// </summary>
        public virtual void Validate()
        {
            // A null gate is allowed. Only a gate that is present is asked to validate itself, and
            // any exception it throws passes straight to the caller.
            if (ArrivalGate != null)
            {
                ArrivalGate.Validate();
            }
            if (DepartureGate != null)
            {
                DepartureGate.Validate();
            }
            // ArrivalNote and DepartureNote share a 128-character ceiling, so a 129-character note
            // throws MaxLength naming that property.
            if (ArrivalNote != null)
            {
                if (ArrivalNote.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ArrivalNote", 128);
                }
                if (ArrivalNote.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ArrivalNote", 0);
                }
            }
            // BaggageClaim and TailNumber are capped at 10 characters, and an empty string passes.
            if (BaggageClaim != null)
            {
                if (BaggageClaim.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "BaggageClaim", 10);
                }
                if (BaggageClaim.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "BaggageClaim", 0);
                }
            }
            if (DepartureNote != null)
            {
                if (DepartureNote.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DepartureNote", 128);
                }
                if (DepartureNote.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DepartureNote", 0);
                }
            }
            if (TailNumber != null)
            {
                if (TailNumber.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TailNumber", 10);
                }
                if (TailNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TailNumber", 0);
                }
            }
        }
    }
}
