/*
 * Carries a new address for a person: an address type code, an optional default flag, up to three
 * address lines, and country, province or state, city and postal code. Newtonsoft.Json serializes
 * each property under the name in its JsonProperty attribute, and DefaultProperty goes out as
 * "default". Only AddressTypeCode is required. Validate rejects a null type code and any optional
 * string longer than its cap, throwing a ValidationException on the first failure in field order;
 * a null optional field skips its checks entirely.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PersonAddressCreateRequest
    {
        /// <summary>
        /// Initializes a new instance of the PersonAddressCreateRequest class.
        /// </summary>
        public PersonAddressCreateRequest()
        {
            // Every property starts null, so Validate fails at once on AddressTypeCode until it is
            // set; the remaining fields may stay null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PersonAddressCreateRequest class.
        /// </summary>
        public PersonAddressCreateRequest(string addressTypeCode, bool? defaultProperty = default(bool?), string lineOne = default(string), string lineTwo = default(string), string lineThree = default(string), string countryCode = default(string), string provinceState = default(string), string city = default(string), string postalCode = default(string))
        {
            // The address type code is the only positional parameter, but the constructor does not
            // check it; a null passes here and is rejected only by Validate.
            AddressTypeCode = addressTypeCode;
            DefaultProperty = defaultProperty;
            LineOne = lineOne;
            LineTwo = lineTwo;
            LineThree = lineThree;
            CountryCode = countryCode;
            ProvinceState = provinceState;
            City = city;
            PostalCode = postalCode;
            // CustomInit runs after all assignments, so any implementation in another part of this
            // partial class sees the final values.
            CustomInit();
        }

        /// <summary>
        /// Gets or sets addressTypeCode
        /// </summary>
        [JsonProperty(PropertyName = "addressTypeCode")]
        public string AddressTypeCode { get; set; }

        /// <summary>
        /// Gets or sets "default"
        /// </summary>
        [JsonProperty(PropertyName = "default")]
        public bool? DefaultProperty { get; set; }

        /// <summary>
        /// Gets or sets lineOne
        /// </summary>
        [JsonProperty(PropertyName = "lineOne")]
        public string LineOne { get; set; }

        /// <summary>
        /// Gets or sets lineTwo
        /// </summary>
        [JsonProperty(PropertyName = "lineTwo")]
        public string LineTwo { get; set; }

        /// <summary>
        /// Gets or sets lineThree
        /// </summary>
        [JsonProperty(PropertyName = "lineThree")]
        public string LineThree { get; set; }

        /// <summary>
        /// Gets or sets countryCode
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets provinceState
        /// </summary>
        [JsonProperty(PropertyName = "provinceState")]
        public string ProvinceState { get; set; }

        /// <summary>
        /// Gets or sets city
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets postalCode
        /// </summary>
        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected, so an empty AddressTypeCode passes, and no length cap applies
            // to this field.
            if (AddressTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AddressTypeCode");
            }
            // The three address lines share a 52-character cap and are checked in order. If
            // LineOne and LineThree are both 60 characters, only the LineOne error is reported,
            // because the throw ends validation.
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
            // CountryCode may be at most 2 characters, so "US" passes and "USA" throws MaxLength
            // with 2. Neither its letters nor their case is checked.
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
            // ProvinceState accepts up to 3 characters; a 4-character value throws MaxLength with
            // 3.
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
            // City is capped at 32 characters; an empty string passes, since only the upper bound
            // can fail.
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
            // PostalCode is checked last and is capped at 10 characters, so an 11-character code
            // throws MaxLength with 10 only after every earlier field has passed. DefaultProperty
            // has no check at all.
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

        /// <summary>
        /// Initializes a new instance of the PersonAddressCreateRequest class.
        /// </summary>
        partial void CustomInit();
    }
}
