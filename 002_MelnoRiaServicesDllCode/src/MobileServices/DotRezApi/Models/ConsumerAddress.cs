/*
 * Carries a postal address made of up to three street lines, a city, a province or state, a postal
 * code, a country code and a county, each mapped to a camelCase JSON key. Consumer.Validate calls
 * this Validate for the nested address. It checks each non-null field against its own maximum
 * length in declaration order and throws a ValidationException for the first field that is too
 * long. Null fields are skipped, so an address with only a city set is valid as long as the city
 * fits.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public  class ConsumerAddress
    {
        public ConsumerAddress() { }
        /// <summary>
        /// All parameters default to null, so an address can be built from only the lines the
        /// caller knows.
        /// </summary>
        public ConsumerAddress(string county = null, string lineOne = null, string lineTwo = null, string lineThree = null, string countryCode = null, string provinceState = null, string city = null, string postalCode = null)
        {
            County = county;
            LineOne = lineOne;
            LineTwo = lineTwo;
            LineThree = lineThree;
            CountryCode = countryCode;
            ProvinceState = provinceState;
            City = city;
            PostalCode = postalCode;
        }

        /// <summary>
        /// Validate places no length limit on County, so any value is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "county")]
        public string County { get; set; }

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
        /// Limits are 52 characters for each street line, 2 for CountryCode, 3 for ProvinceState,
        /// 32 for City and 10 for PostalCode.
        /// </summary>
        public virtual void Validate()
        {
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
            // CountryCode holds at most two characters: "GB" passes, while a three-letter code
            // such as "GBR" throws MaxLength with limit 2.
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
            // ProvinceState allows up to three characters, and a four-character value throws
            // MaxLength with limit 3.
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
            // Checked last, so an over-long postal code is reported only when every earlier field
            // has passed, because the first failure throws.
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
