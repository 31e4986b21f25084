/*
 * Holds a mailing address as seven optional strings that Newtonsoft.Json maps to camel-case JSON
 * keys, and checks their lengths only when Validate is called. Validate goes through the fields in
 * a fixed order and throws a Microsoft.Rest ValidationException for the first field that is too
 * long, so one call reports at most one problem. Null fields are skipped, so an Address with
 * nothing set passes. HotelProduct.Validate calls this method on its Address when one is present.
 */
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// A mailing address
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        public Address()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Address class.
        /// </summary>
        public Address(string lineOne = default(string), string lineTwo = default(string), string lineThree = default(string), string countryCode = default(string), string provinceState = default(string), string city = default(string), string postalCode = default(string))
        {
            // Every argument defaults to null and is stored as given without checks, so new
            // Address(city: "Riga") leaves the other six fields null; length limits are enforced
            // only later by Validate.
            LineOne = lineOne;
            LineTwo = lineTwo;
            LineThree = lineThree;
            CountryCode = countryCode;
            ProvinceState = provinceState;
            City = city;
            PostalCode = postalCode;
        }

        /// <summary>
        /// The JSON key comes from PropertyName, not from the C# name, so renaming the property
        /// keeps the wire format while editing this string changes it; the same holds for every
        /// field below.
        /// </summary>
        [JsonProperty(PropertyName = "lineOne")]
        public string LineOne { get; set; }

        [JsonProperty(PropertyName = "lineTwo")]
        public string LineTwo { get; set; }

        [JsonProperty(PropertyName = "lineThree")]
        public string LineThree { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty(PropertyName = "provinceState")]
        public string ProvinceState { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null line is treated as absent and skips its length checks; only a set value can
            // fail.
            if (LineOne != null)
            {
                // The test is strictly greater than 52, so a 52-character line passes and a
                // 53-character line throws MaxLength naming "LineOne" with the limit 52.
                if (LineOne.Length > 52)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LineOne", 52);
                }
                if (LineOne.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LineOne", 0);
                }
            }
            if (LineTwo != null)
            {
                if (LineTwo.Length > 52)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LineTwo", 52);
                }
                if (LineTwo.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LineTwo", 0);
                }
            }
            if (LineThree != null)
            {
                if (LineThree.Length > 52)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LineThree", 52);
                }
                if (LineThree.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LineThree", 0);
                }
            }
            // CountryCode is capped at two characters: "LV" passes, while a three-character value
            // such as "LVA" throws MaxLength with the limit 2.
            if (CountryCode != null)
            {
                if (CountryCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode", 2);
                }
                if (CountryCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode", 0);
                }
            }
            // ProvinceState may hold up to three characters; a four-character value throws
            // MaxLength with the limit 3.
            if (ProvinceState != null)
            {
                if (ProvinceState.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ProvinceState", 3);
                }
                if (ProvinceState.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ProvinceState", 0);
                }
            }
            // City is capped at 32 characters; a 33-character name throws here, after all three
            // address lines have already passed.
            if (City != null)
            {
                if (City.Length > 32)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "City", 32);
                }
                if (City.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "City", 0);
                }
            }
            // PostalCode allows ten characters, so "12345-6789" (10) passes and any 11-character
            // value throws MaxLength with the limit 10; this is the last check, so it runs only
            // when every earlier field is valid.
            if (PostalCode != null)
            {
                if (PostalCode.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PostalCode", 10);
                }
                if (PostalCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PostalCode", 0);
                }
            }
        }
    }
}
