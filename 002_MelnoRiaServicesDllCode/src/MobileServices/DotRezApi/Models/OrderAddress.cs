/*
 * Holds a postal address with optional coordinates and checks it on demand. Properties map to
 * camelCase JSON keys, and the constructor assigns its optional arguments one to one. Validate
 * first asks the Coordinate to validate itself. It then applies a maximum length to each of the
 * seven strings in declaration order and throws ValidationException at the first one that is too
 * long. No field is required.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class OrderAddress
    {
        public OrderAddress() { }

        public OrderAddress(Coordinate coordinates = default(Coordinate), string lineOne = default(string), string lineTwo = default(string), string lineThree = default(string), string countryCode = default(string), string provinceState = default(string), string city = default(string), string postalCode = default(string))
        {
            Coordinates = coordinates;
            LineOne = lineOne;
            LineTwo = lineTwo;
            LineThree = lineThree;
            CountryCode = countryCode;
            ProvinceState = provinceState;
            City = city;
            PostalCode = postalCode;
        }

        [JsonProperty(PropertyName = "coordinates")]
        public Coordinate Coordinates { get; set; }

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
        /// A null string skips its checks and an empty one passes them. Each field fails only when
        /// it is longer than its cap.
        /// </summary>
        public virtual void Validate()
        {
            // Coordinates are checked before any text field, so an invalid Coordinate is reported
            // even when LineOne is also too long.
            if (Coordinates != null)
            {
                Coordinates.Validate();
            }
            // The three address lines share a 52-character cap. A 53-character LineTwo throws
            // MaxLength for "LineTwo" only after LineOne has passed.
            if (LineOne != null)
            {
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
            // CountryCode allows at most 2 characters and ProvinceState at most 3. So "USA" fails
            // as a country code but passes as a province or state.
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
            // City is capped at 32 characters and PostalCode at 10, and both are checked after the
            // address lines and region codes.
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
