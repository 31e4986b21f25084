/*
 * Models a province or state with its country code, display name, inactive flag and an optional
 * list of cities, serialized through Newtonsoft.Json attributes. Validate first requires
 * ProvinceStateCode and CountryCode and validates each non-null City through that city's own
 * Validate. It then checks that the two codes have 1 to 3 and 1 to 2 characters, and that Name has
 * at most 64 characters. The first failure ends validation with a Microsoft.Rest
 * ValidationException.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProvinceState
    {
        public ProvinceState() { }
        /// <summary>
        /// The two required codes come first as positional arguments, while Cities, Name and
        /// InActive default to null.
        /// </summary>
        public ProvinceState(string provinceStateCode, string countryCode, IList<City> cities = default(IList<City>), string name = default(string), bool? inActive = default(bool?))
        {
            Cities = cities;
            ProvinceStateCode = provinceStateCode;
            Name = name;
            InActive = inActive;
            CountryCode = countryCode;
        }

        [JsonProperty(PropertyName = "cities")]
        public IList<City> Cities { get; set; }
        [JsonProperty(PropertyName = "provinceStateCode")]
        public string ProvinceStateCode { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        public virtual void Validate()
        {
            if (ProvinceStateCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProvinceStateCode");
            }
            if (CountryCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CountryCode");
            }
            // The cities are validated before this object's own length rules, so an invalid city
            // is reported even when ProvinceStateCode is also too long. Null entries in the list
            // are skipped.
            if (Cities != null)
            {
                foreach (var element in Cities)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (ProvinceStateCode != null)
            {
                // Together with the MinLength check below, codes must have 1 to 3 characters, so
                // "" and "ABCD" both fail.
                if (ProvinceStateCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ProvinceStateCode", 3);
                }
                if (ProvinceStateCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ProvinceStateCode", 1);
                }
            }
            if (Name != null)
            {
                // A name of up to 64 characters is accepted, and a null name skips the check.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            if (CountryCode != null)
            {
                // Together with the MinLength check below, the country code must be 1 or 2
                // characters long, so "" fails MinLength and "ABC" fails MaxLength.
                if (CountryCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode", 2);
                }
                if (CountryCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode", 1);
                }
            }
        }
    }
}
