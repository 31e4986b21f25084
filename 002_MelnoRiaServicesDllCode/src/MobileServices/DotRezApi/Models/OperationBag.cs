/*
 * Holds one bag record for JSON exchange, with each property bound to a camelCase key by
 * Newtonsoft.Json attributes. It is built either through the parameterless constructor, which a
 * deserializer can use before it fills the properties, or through the constructor whose optional
 * arguments are copied into the matching properties. Nothing is checked when the object is built
 * or a property is set. Limits are enforced only when Validate is called, which throws
 * Microsoft.Rest's ValidationException on the first broken rule and returns normally otherwise.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OperationBag
    {
        public OperationBag() { }

        /// <summary>
        /// Every parameter defaults to null, so callers can name only the fields they need. Omitted
        /// fields stay null, and Validate skips null fields.
        /// </summary>
        public OperationBag(string operationBagKey = default(string), string identifier = default(string), string baggageStatus = default(string), bool? nonStandard = default(bool?), DateTime? checkInDate = default(DateTime?), string osTag = default(string), int? compartment = default(int?), string taggedToStation = default(string), string taggedToStationCity = default(string), int? weight = default(int?), string weightType = default(string))
        {
            OperationBagKey = operationBagKey;
            Identifier = identifier;
            BaggageStatus = baggageStatus;
            NonStandard = nonStandard;
            CheckInDate = checkInDate;
            OsTag = osTag;
            Compartment = compartment;
            TaggedToStation = taggedToStation;
            TaggedToStationCity = taggedToStationCity;
            Weight = weight;
            WeightType = weightType;
        }

        [JsonProperty(PropertyName = "operationBagKey")]
        public string OperationBagKey { get; set; }

        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        [JsonProperty(PropertyName = "baggageStatus")]
        public string BaggageStatus { get; set; }

        [JsonProperty(PropertyName = "nonStandard")]
        public bool? NonStandard { get; set; }

        [JsonProperty(PropertyName = "checkInDate")]
        public DateTime? CheckInDate { get; set; }

        [JsonProperty(PropertyName = "osTag")]
        public string OsTag { get; set; }

        [JsonProperty(PropertyName = "compartment")]
        public int? Compartment { get; set; }

        [JsonProperty(PropertyName = "taggedToStation")]
        public string TaggedToStation { get; set; }

        [JsonProperty(PropertyName = "taggedToStationCity")]
        public string TaggedToStationCity { get; set; }

        [JsonProperty(PropertyName = "weight")]
        public int? Weight { get; set; }

        [JsonProperty(PropertyName = "weightType")]
        public string WeightType { get; set; }

        /// <summary>
        /// Checks run in declaration order and stop at the first failure. If Identifier is too long
        /// and Weight is negative, only the Identifier error is reported. The method is virtual, so
        /// a derived type can override it.
        /// </summary>
        public virtual void Validate()
        {
            // A null Identifier passes. A non-null one must be 1 to 4 characters long, so an empty
            // string fails the minimum and "ABCDE" (5 characters) fails the maximum.
            if (Identifier != null)
            {
                if (Identifier.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Identifier", 4);
                }
                if (Identifier.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Identifier", 1);
                }
            }
            if (OsTag != null)
            {
                if (OsTag.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "OsTag", 32);
                }
                if (OsTag.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "OsTag", 0);
                }
            }
            // Compartment is a nullable int, so when it is null both comparisons are false and the
            // value passes. A set value must lie in 0..32767 inclusive; for example, 32768 throws
            // InclusiveMaximum.
            if (Compartment > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Compartment", 32767);
            }
            if (Compartment < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Compartment", 0);
            }
            // When set, TaggedToStation must be exactly three characters: "AB" fails MinLength and
            // "ABCD" fails MaxLength.
            if (TaggedToStation != null)
            {
                if (TaggedToStation.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TaggedToStation", 3);
                }
                if (TaggedToStation.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TaggedToStation", 3);
                }
            }
            // Weight follows the same nullable 0..32767 rule as Compartment, and WeightType is not
            // consulted by this check.
            if (Weight > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Weight", 32767);
            }
            if (Weight < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Weight", 0);
            }
        }
    }
}
