/*
 * Describes a fee exchanged as JSON, with each property bound to a camel-case name by Newtonsoft
 * attributes. An instance is filled either by deserialization or by the constructor, whose
 * parameters are all optional and are copied unchecked into the matching properties. Validate is a
 * separate call. It keeps ChargeLimit, MinStopover and MinStopoverInternational within 0 to 32767
 * and caps the lengths of CountryCode, Description, DisplayCode, FeeCode and Name, throwing a
 * ValidationException at the first value out of bounds. Unlike the fare models, it has no nested
 * list to walk.
 */
using System.Runtime;
using System.ComponentModel;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Represents a fee.
    /// </summary>
    public class Fee
    {
        /// <summary>
        /// Leaves every property null, and such an instance passes Validate because null skips
        /// every range and length check.
        /// </summary>
        public Fee() { }

        /// <summary>
        /// Each argument defaults to null and is stored without checks, including the three flags
        /// whose setters are private.
        /// </summary>
        public Fee(bool? canBeManuallyAdded = default(bool?), bool? hasDefaultFeePrice = default(bool?), bool? isFeeChargedPerSegment = default(bool?), bool? allowed = default(bool?), int? chargeLimit = default(int?), string chargeLimitMode = default(string), string chargeLimitTravelComponent = default(string), bool? commissionable = default(bool?), string countryCode = default(string), string description = default(string), string displayCode = default(string), string feeApplication = default(string), string feeCode = default(string), string feeOptionMode = default(string), string feeType = default(string), bool? inActive = default(bool?), bool? itemizable = default(bool?), int? minStopover = default(int?), int? minStopoverInternational = default(int?), string name = default(string), string taxApplication = default(string), bool? ticketable = default(bool?), string travelComponent = default(string))
        {
            // CanBeManuallyAdded, HasDefaultFeePrice and IsFeeChargedPerSegment have private
            // setters, so code outside the class can set them only here or through JSON. The
            // JsonProperty attribute lets Newtonsoft use the private setter.
            CanBeManuallyAdded = canBeManuallyAdded;
            HasDefaultFeePrice = hasDefaultFeePrice;
            IsFeeChargedPerSegment = isFeeChargedPerSegment;
            Allowed = allowed;
            ChargeLimit = chargeLimit;
            ChargeLimitMode = chargeLimitMode;
            ChargeLimitTravelComponent = chargeLimitTravelComponent;
            Commissionable = commissionable;
            CountryCode = countryCode;
            Description = description;
            DisplayCode = displayCode;
            FeeApplication = feeApplication;
            FeeCode = feeCode;
            FeeOptionMode = feeOptionMode;
            FeeType = feeType;
            InActive = inActive;
            Itemizable = itemizable;
            MinStopover = minStopover;
            MinStopoverInternational = minStopoverInternational;
            Name = name;
            TaxApplication = taxApplication;
            Ticketable = ticketable;
            TravelComponent = travelComponent;
        }

        /// <summary>
        /// Indicates if this fee can be manually added to a PNR.
        /// </summary>
        [JsonProperty(PropertyName = "canBeManuallyAdded")]
        public bool? CanBeManuallyAdded { get; private set; }

        /// <summary>
        /// The setter is private, so only the constructor or the deserializer writes this value.
        /// </summary>
        [JsonProperty(PropertyName = "hasDefaultFeePrice")]
        public bool? HasDefaultFeePrice { get; private set; }

        /// <summary>
        /// The setter is private, so this is likewise read-only to callers.
        /// </summary>
        [JsonProperty(PropertyName = "isFeeChargedPerSegment")]
        public bool? IsFeeChargedPerSegment { get; private set; }

        [JsonProperty(PropertyName = "allowed")]
        public bool? Allowed { get; set; }

        /// <summary>
        /// Validate allows null or any value from 0 through 32767 inclusive.
        /// </summary>
        [JsonProperty(PropertyName = "chargeLimit")]
        public int? ChargeLimit { get; set; }

        /// <summary>
        /// Validate does not check this string.
        /// </summary>
        [JsonProperty(PropertyName = "chargeLimitMode")]
        public string ChargeLimitMode { get; set; }

        /// <summary>
        /// Validate does not check this string.
        /// </summary>
        [JsonProperty(PropertyName = "chargeLimitTravelComponent")]
        public string ChargeLimitTravelComponent { get; set; }

        [JsonProperty(PropertyName = "commissionable")]
        public bool? Commissionable { get; set; }

        /// <summary>
        /// Validate allows at most 2 characters, so "AB" passes and "ABC" fails MaxLength.
        /// </summary>
        [JsonProperty(PropertyName = "countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// Validate allows up to 128 characters.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Validate allows up to 3 characters.
        /// </summary>
        [JsonProperty(PropertyName = "displayCode")]
        public string DisplayCode { get; set; }

        [JsonProperty(PropertyName = "feeApplication")]
        public string FeeApplication { get; set; }

        /// <summary>
        /// Validate allows up to 6 characters.
        /// </summary>
        [JsonProperty(PropertyName = "feeCode")]
        public string FeeCode { get; set; }

        [JsonProperty(PropertyName = "feeOptionMode")]
        public string FeeOptionMode { get; set; }

        [JsonProperty(PropertyName = "feeType")]
        public string FeeType { get; set; }

        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        [JsonProperty(PropertyName = "itemizable")]
        public bool? Itemizable { get; set; }

        /// <summary>
        /// Validate allows null or any value from 0 through 32767.
        /// </summary>
        [JsonProperty(PropertyName = "minStopover")]
        public int? MinStopover { get; set; }

        /// <summary>
        /// This has the same 0 to 32767 range as MinStopover, checked separately.
        /// </summary>
        [JsonProperty(PropertyName = "minStopoverInternational")]
        public int? MinStopoverInternational { get; set; }

        /// <summary>
        /// Validate allows up to 64 characters, and this is the last check it runs.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "taxApplication")]
        public string TaxApplication { get; set; }

        [JsonProperty(PropertyName = "ticketable")]
        public bool? Ticketable { get; set; }

        [JsonProperty(PropertyName = "travelComponent")]
        public string TravelComponent { get; set; }

        /// <summary>
        /// Checks run in a fixed order, with numbers and strings interleaved, and throw at the
        /// first failure. For example, a ChargeLimit of -1 with a 200-character Description reports
        /// only ChargeLimit InclusiveMinimum. No boolean or mode string is checked. The method is
        /// virtual, so subclasses can add checks.
        /// </summary>
        public virtual void Validate()
        {
            // The comparison on int? is lifted: null leaves both tests false, so a missing
            // ChargeLimit passes. 32767 passes and 32768 fails.
            if (ChargeLimit > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "ChargeLimit", 32767);
            }
            if (ChargeLimit < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "ChargeLimit", 0);
            }
            // A null CountryCode skips this. A non-null one must be at most 2 characters.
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
            if (Description != null)
            {
                if (Description.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Description", 128);
                }
                if (Description.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Description", 0);
                }
            }
            if (DisplayCode != null)
            {
                if (DisplayCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DisplayCode", 3);
                }
                if (DisplayCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DisplayCode", 0);
                }
            }
            if (FeeCode != null)
            {
                if (FeeCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FeeCode", 6);
                }
                if (FeeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FeeCode", 0);
                }
            }
            // A null MinStopover passes, and both 0 and 32767 are accepted because the bounds are
            // inclusive.
            if (MinStopover > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MinStopover", 32767);
            }
            if (MinStopover < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MinStopover", 0);
            }
            if (MinStopoverInternational > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MinStopoverInternational", 32767);
            }
            if (MinStopoverInternational < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MinStopoverInternational", 0);
            }
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
        }
    }
}
