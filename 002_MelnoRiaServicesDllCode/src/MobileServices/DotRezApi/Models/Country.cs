/*
 * Models a country record with required two- and three-character country codes, a name, a default
 * currency, flags for document and passenger-data requirements, and nested lists of cities and
 * province or state entries, all mapped to camelCase JSON keys. Validate first rejects a null
 * CountryCode or CountryCode3C and then validates each non-null city. Next it checks the currency
 * code, the name and both country codes against length bounds, and last it validates each non-null
 * province or state entry. A ValidationException is thrown at the first failure, so no later
 * field, including the province list, is examined once an earlier check fails.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class Country
    {
        public Country() { }
        /// <summary>
        /// countryCode and countryCode3C are positional because Validate requires both; every other
        /// argument defaults to null, including the two nested lists.
        /// </summary>
        public Country(string countryCode, string countryCode3C, System.Nullable<bool> aqqRequired = default(System.Nullable<bool>), System.Nullable<bool> apisCheckDocuments = default(System.Nullable<bool>), System.Collections.Generic.IList<City> cities = null, System.Nullable<bool> apisRequiredInbound = default(System.Nullable<bool>), string defaultCurrencyCode = null, System.Nullable<bool> apisRequiredOutbound = default(System.Nullable<bool>), System.Nullable<bool> hasProvinceStates = default(System.Nullable<bool>), System.Nullable<bool> appsRequiredInbound = default(System.Nullable<bool>), System.Nullable<bool> inActive = default(System.Nullable<bool>), System.Nullable<bool> appsRequiredOutbound = default(System.Nullable<bool>), string name = null, string passengerAddressRequirement = null, System.Collections.Generic.IList<ProvinceState> provinceStates = null)
        {
            // Assignment order differs from parameter order, which has no effect because each
            // property is set independently.
            AqqRequired = aqqRequired;
            ApisCheckDocuments = apisCheckDocuments;
            Cities = cities;
            ApisRequiredInbound = apisRequiredInbound;
            DefaultCurrencyCode = defaultCurrencyCode;
            ApisRequiredOutbound = apisRequiredOutbound;
            HasProvinceStates = hasProvinceStates;
            AppsRequiredInbound = appsRequiredInbound;
            InActive = inActive;
            AppsRequiredOutbound = appsRequiredOutbound;
            Name = name;
            CountryCode = countryCode;
            PassengerAddressRequirement = passengerAddressRequirement;
            CountryCode3C = countryCode3C;
            ProvinceStates = provinceStates;
        }

        /// <summary>
        /// The nullable flags are three-state (true, false or unset), and Validate checks none of
        /// them.
        /// </summary>
        [JsonProperty(PropertyName = "aqqRequired")]
        public System.Nullable<bool> AqqRequired { get; set; }

        [JsonProperty(PropertyName = "apisCheckDocuments")]
        public System.Nullable<bool> ApisCheckDocuments { get; set; }

        /// <summary>
        /// A null list is accepted, and Validate skips null cities inside it.
        /// </summary>
        [JsonProperty(PropertyName = "cities")]
        public System.Collections.Generic.IList<City> Cities { get; set; }

        [JsonProperty(PropertyName = "apisRequiredInbound")]
        public System.Nullable<bool> ApisRequiredInbound { get; set; }

        [JsonProperty(PropertyName = "defaultCurrencyCode")]
        public string DefaultCurrencyCode { get; set; }

        [JsonProperty(PropertyName = "apisRequiredOutbound")]
        public System.Nullable<bool> ApisRequiredOutbound { get; set; }

        [JsonProperty(PropertyName = "hasProvinceStates")]
        public System.Nullable<bool> HasProvinceStates { get; set; }

        [JsonProperty(PropertyName = "appsRequiredInbound")]
        public System.Nullable<bool> AppsRequiredInbound { get; set; }

        [JsonProperty(PropertyName = "inActive")]
        public System.Nullable<bool> InActive { get; set; }

        [JsonProperty(PropertyName = "appsRequiredOutbound")]
        public System.Nullable<bool> AppsRequiredOutbound { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty(PropertyName = "passengerAddressRequirement")]
        public string PassengerAddressRequirement { get; set; }

        [JsonProperty(PropertyName = "countryCode3C")]
        public string CountryCode3C { get; set; }

        [JsonProperty(PropertyName = "provinceStates")]
        public System.Collections.Generic.IList<ProvinceState> ProvinceStates { get; set; }

        /// <summary>
        /// Required-field checks come before the nested cities, so a missing code is reported even
        /// when a city is also invalid.
        /// </summary>
        public virtual void Validate()
        {
            if (CountryCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CountryCode");
            }
            if (CountryCode3C == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CountryCode3C");
            }
            if (Cities != null)
            {
                // Each City validates itself by its own rules, and the first failing one throws.
                foreach (var element in Cities)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (DefaultCurrencyCode != null)
            {
                // DefaultCurrencyCode must be 1 to 3 characters: a zero-length value throws
                // MinLength with limit 1, "USD" passes, and a four-character value throws
                // MaxLength with limit 3.
                if (DefaultCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DefaultCurrencyCode", 3);
                }
                if (DefaultCurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DefaultCurrencyCode", 1);
                }
            }
            if (Name != null)
            {
                // Name may be up to 64 characters; a 65-character value throws MaxLength naming
                // Name.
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
                // CountryCode must be 1 or 2 characters, so a three-letter code placed here throws
                // MaxLength with limit 2; three-letter codes fit CountryCode3C.
                if (CountryCode.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode", 2);
                }
                if (CountryCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode", 1);
                }
            }
            if (CountryCode3C != null)
            {
                // CountryCode3C accepts 1 to 3 characters; a zero-length value throws MinLength
                // with limit 1, and four characters throw MaxLength with limit 3.
                if (CountryCode3C.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CountryCode3C", 3);
                }
                if (CountryCode3C.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CountryCode3C", 1);
                }
            }
            if (ProvinceStates != null)
            {
                // Province or state entries are checked last, only after every country-level field
                // has passed, and null entries are skipped.
                foreach (var element1 in ProvinceStates)
                {
                    if (element1 != null)
                    {
                        element1.Validate();
                    }
                }
            }
        }
    }
}
