/*
 * Describes one passenger type and how many passengers of it to search for, with an optional
 * discount code, and checks those values on demand. Validate requires Type, limits Type and
 * DiscountCode to four characters each and requires Count to be at least 1.
 * PassengerTypeCriteria.Validate calls this method for each non-null entry in its Types list.
 */
using System;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Passenger search or configuration criteria
    /// </summary>
    public class PassengerSearchCriteria
    {
        /// <summary>
        /// Initializes a new instance of the PassengerSearchCriteria class.
        /// </summary>
        public PassengerSearchCriteria()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerSearchCriteria class.
        /// </summary>
        public PassengerSearchCriteria(string type, int count, string discountCode = default(string))
        {
            // Type and count are required positional parameters and discountCode is optional, but
            // nothing is checked until Validate runs.
            Type = type;
            DiscountCode = discountCode;
            Count = count;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "discountCode")]
        public string DiscountCode { get; set; }

        /// <summary>
        /// Count is a non-nullable int, so when the JSON omits it the value stays 0, and Validate
        /// then rejects it.
        /// </summary>
        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null test comes before the length test, so a missing Type throws CannotBeNull
            // instead of being skipped like the optional DiscountCode.
            if (Type == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Type");
            }
            if (Type != null)
            {
                // Up to four characters pass; a five-character type throws MaxLength with the
                // limit 4.
                if (Type.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Type", 4);
                }
                if (Type.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Type", 0);
                }
            }
            // DiscountCode is optional: null skips the check, and any set value over four
            // characters throws.
            if (DiscountCode != null)
            {
                if (DiscountCode.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DiscountCode", 4);
                }
                if (DiscountCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DiscountCode", 0);
                }
            }
            if (Count > int.MaxValue)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Count", int.MaxValue);
            }
            // Count is the last check: 0 or a negative count throws InclusiveMinimum with the
            // bound 1, while 1 passes.
            if (Count < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Count", 1);
            }
        }
    }
}
