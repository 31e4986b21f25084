/*
 * Holds one fare availability entry, mapped to camel-case JSON names through Newtonsoft
 * attributes. It is keyed by FareAvailabilityKey and carries PassengerFareAvailability entries.
 * Values come from deserialization or from the optional-argument constructor, which stores each
 * argument unchecked. Validate must be called separately. It caps the lengths of FareCode, the two
 * class-of-service fields, ProductClass, RuleNumber and RuleTariff, keeps FareSequence within 0 to
 * 32767, and then validates each non-null passenger fare, throwing a ValidationException at the
 * first failure.
 */
using System.Collections.Generic;
using System.Runtime;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Compared with Fare, there is no carrier code, original or cross-reference class of service,
    /// or fare link, and Validate places no rule on FareAvailabilityKey.
    /// </summary>
    public class FareAvailability
    {
        /// <summary>
        /// Leaves every property null, and a fully null instance passes Validate because every
        /// check there skips null.
        /// </summary>
        public FareAvailability() { }

        /// <summary>
        /// All parameters default to null and none is checked here, so an over-long FareCode, for
        /// example, is kept until Validate runs.
        /// </summary>
        public FareAvailability(bool? isGoverning = default(bool?), bool? downgradeAvailable = default(bool?), string fareAvailabilityKey = default(string), string fareCode = default(string), bool? isSumOfSector = default(bool?), string classOfService = default(string), string classType = default(string), string fareApplicationType = default(string), string fareClassOfService = default(string), int? fareSequence = default(int?), string fareStatus = default(string), string inboundOutBound = default(string), bool? isAllotmentMarketFare = default(bool?), string productClass = default(string), string ruleNumber = default(string), string ruleTariff = default(string), string travelClassCode = default(string), IList<PassengerFareAvailability> passengerFares = default(IList<PassengerFareAvailability>))
        {
            // IsGoverning and DowngradeAvailable have private setters, so from outside the class
            // they can be set only here or by JSON deserialization.
            IsGoverning = isGoverning;
            DowngradeAvailable = downgradeAvailable;
            FareAvailabilityKey = fareAvailabilityKey;
            FareCode = fareCode;
            IsSumOfSector = isSumOfSector;
            ClassOfService = classOfService;
            ClassType = classType;
            FareApplicationType = fareApplicationType;
            FareClassOfService = fareClassOfService;
            FareSequence = fareSequence;
            FareStatus = fareStatus;
            InboundOutBound = inboundOutBound;
            IsAllotmentMarketFare = isAllotmentMarketFare;
            ProductClass = productClass;
            RuleNumber = ruleNumber;
            RuleTariff = ruleTariff;
            TravelClassCode = travelClassCode;
            // The caller's list is stored by reference and is not copied.
            PassengerFares = passengerFares;
        }

        /// <summary>
        /// Indicates if the fare is the governing fare.
        /// </summary>
        [JsonProperty(PropertyName = "isGoverning")]
        public bool? IsGoverning { get; private set; }

        /// <summary>
        /// Indicates if a downgrade is available for the fare.
        /// </summary>
        [JsonProperty(PropertyName = "downgradeAvailable")]
        public bool? DowngradeAvailable { get; private set; }

        /// <summary>
        /// Indicates the unique identifier for this fare.
        /// </summary>
        [JsonProperty(PropertyName = "fareAvailabilityKey")]
        public string FareAvailabilityKey { get; set; }

        /// <summary>
        /// When not null, Validate caps this at 8 characters.
        /// </summary>
        [JsonProperty(PropertyName = "fareCode")]
        public string FareCode { get; set; }

        /// <summary>
        /// Validate does not check this flag.
        /// </summary>
        [JsonProperty(PropertyName = "isSumOfSector")]
        public bool? IsSumOfSector { get; set; }

        /// <summary>
        /// Validate caps this at 8 characters when it is set.
        /// </summary>
        [JsonProperty(PropertyName = "classOfService")]
        public string ClassOfService { get; set; }

        [JsonProperty(PropertyName = "classType")]
        public string ClassType { get; set; }

        [JsonProperty(PropertyName = "fareApplicationType")]
        public string FareApplicationType { get; set; }

        /// <summary>
        /// Validate gives this the same 8-character cap as ClassOfService.
        /// </summary>
        [JsonProperty(PropertyName = "fareClassOfService")]
        public string FareClassOfService { get; set; }

        /// <summary>
        /// Validate allows null or any value from 0 through 32767 inclusive.
        /// </summary>
        [JsonProperty(PropertyName = "fareSequence")]
        public int? FareSequence { get; set; }

        [JsonProperty(PropertyName = "fareStatus")]
        public string FareStatus { get; set; }

        [JsonProperty(PropertyName = "inboundOutBound")]
        public string InboundOutBound { get; set; }

        [JsonProperty(PropertyName = "isAllotmentMarketFare")]
        public bool? IsAllotmentMarketFare { get; set; }

        /// <summary>
        /// Validate allows at most 2 characters, so "AB" passes and "ABC" fails.
        /// </summary>
        [JsonProperty(PropertyName = "productClass")]
        public string ProductClass { get; set; }

        /// <summary>
        /// Validate allows at most 4 characters.
        /// </summary>
        [JsonProperty(PropertyName = "ruleNumber")]
        public string RuleNumber { get; set; }

        /// <summary>
        /// Validate allows at most 4 characters, the same as RuleNumber.
        /// </summary>
        [JsonProperty(PropertyName = "ruleTariff")]
        public string RuleTariff { get; set; }

        [JsonProperty(PropertyName = "travelClassCode")]
        public string TravelClassCode { get; set; }

        /// <summary>
        /// Each non-null entry is checked by PassengerFareAvailability's own Validate. Null entries
        /// and a null list are skipped.
        /// </summary>
        [JsonProperty(PropertyName = "passengerFares")]
        public IList<PassengerFareAvailability> PassengerFares { get; set; }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws, so the remaining fields go
        /// unchecked on that call. Because passenger fares come last, a bad FareCode is reported
        /// before any passenger-fare problem. The method is virtual, so a subclass can extend the
        /// checks.
        /// </summary>
        public virtual void Validate()
        {
            // A null FareCode skips both tests. A 9-character one throws MaxLength with limit 8.
            if (FareCode != null)
            {
                if (FareCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FareCode", 8);
                }
                if (FareCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FareCode", 0);
                }
            }
            if (ClassOfService != null)
            {
                if (ClassOfService.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ClassOfService", 8);
                }
                if (ClassOfService.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ClassOfService", 0);
                }
            }
            if (FareClassOfService != null)
            {
                if (FareClassOfService.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FareClassOfService", 8);
                }
                if (FareClassOfService.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FareClassOfService", 0);
                }
            }
            // The int? comparison is lifted, so null makes both tests false and passes. 32768
            // fails the maximum and -1 fails the minimum.
            if (FareSequence > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "FareSequence", 32767);
            }
            if (FareSequence < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "FareSequence", 0);
            }
            if (ProductClass != null)
            {
                if (ProductClass.Length > 2)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ProductClass", 2);
                }
                if (ProductClass.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ProductClass", 0);
                }
            }
            if (RuleNumber != null)
            {
                if (RuleNumber.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RuleNumber", 4);
                }
                if (RuleNumber.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RuleNumber", 0);
                }
            }
            if (RuleTariff != null)
            {
                if (RuleTariff.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "RuleTariff", 4);
                }
                if (RuleTariff.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "RuleTariff", 0);
                }
            }
            // An exception thrown by an element's Validate is not caught, so it leaves this method
            // as it is.
            if (PassengerFares != null)
            {
                foreach (var element in PassengerFares)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
