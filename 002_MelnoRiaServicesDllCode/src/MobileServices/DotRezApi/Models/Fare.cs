/*
 * Holds one fare as exchanged in JSON, with each property bound to a camel-case name through
 * Newtonsoft attributes. An instance is filled either by the deserializer or by the constructor,
 * whose arguments are all optional and are copied unchecked into their properties. Validate is a
 * separate step that the caller must invoke. It checks string lengths and 0 to 32767 ranges on
 * values that are set, throws a ValidationException at the first broken rule, and passes each
 * non-null passenger fare to that type's own Validate.
 */
using System.Collections.Generic;
using System.Runtime;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Most properties have public setters, so an instance that has passed Validate can still be
    /// changed afterwards and would then need to be validated again.
    /// </summary>
    public class Fare
    {
        /// <summary>
        /// Leaves every property null, and such an instance passes Validate in full because every
        /// check there skips a null value.
        /// </summary>
        public Fare() { }

        /// <summary>
        /// Every parameter defaults to null, so callers can name only the fields they have. Nothing
        /// is checked here, so a four-letter carrier code is stored as given and is only rejected
        /// once Validate runs.
        /// </summary>
        public Fare(bool? isGoverning = default(bool?), bool? downgradeAvailable = default(bool?), string carrierCode = default(string), string fareKey = default(string), string classOfService = default(string), string classType = default(string), string fareApplicationType = default(string), string fareClassOfService = default(string), string fareBasisCode = default(string), int? fareSequence = default(int?), string inboundOutBound = default(string), string fareStatus = default(string), bool? isAllotmentMarketFare = default(bool?), string originalClassOfService = default(string), string ruleNumber = default(string), string productClass = default(string), string ruleTariff = default(string), string travelClassCode = default(string), string crossReferenceClassOfService = default(string), IList<PassengerFare> passengerFares = default(IList<PassengerFare>), int? fareLink = default(int?))
        {
            // IsGoverning and DowngradeAvailable have private setters, so code outside this class
            // can set them only through this constructor or through JSON deserialization.
            IsGoverning = isGoverning;
            DowngradeAvailable = downgradeAvailable;
            CarrierCode = carrierCode;
            FareKey = fareKey;
            ClassOfService = classOfService;
            ClassType = classType;
            FareApplicationType = fareApplicationType;
            FareClassOfService = fareClassOfService;
            FareBasisCode = fareBasisCode;
            FareSequence = fareSequence;
            InboundOutBound = inboundOutBound;
            FareStatus = fareStatus;
            IsAllotmentMarketFare = isAllotmentMarketFare;
            OriginalClassOfService = originalClassOfService;
            RuleNumber = ruleNumber;
            ProductClass = productClass;
            RuleTariff = ruleTariff;
            TravelClassCode = travelClassCode;
            CrossReferenceClassOfService = crossReferenceClassOfService;
            // The list reference is stored as given and is not copied, so later changes to the
            // caller's list show up in PassengerFares.
            PassengerFares = passengerFares;
            FareLink = fareLink;
        }

        /// <summary>
        /// Gets a boolean value indicating whether the fare is the governing fare.
        /// </summary>
        [JsonProperty(PropertyName = "isGoverning")]
        public bool? IsGoverning { get; private set; }

        /// <summary>
        /// The setter is private, like IsGoverning's. The JsonProperty attribute lets Newtonsoft
        /// still fill it from JSON, and the constructor is the only other way in from outside.
        /// </summary>
        [JsonProperty(PropertyName = "downgradeAvailable")]
        public bool? DowngradeAvailable { get; private set; }

        /// <summary>
        /// Gets or sets the IATA code for the carrier owning the fare.
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Uniquely identifies a fare.
        /// </summary>
        [JsonProperty(PropertyName = "fareKey")]
        public string FareKey { get; set; }

        /// <summary>
        /// When not null, Validate caps this at 8 characters. An empty string passes.
        /// </summary>
        [JsonProperty(PropertyName = "classOfService")]
        public string ClassOfService { get; set; }

        /// <summary>
        /// Validate does not check this, so any string or null is kept.
        /// </summary>
        [JsonProperty(PropertyName = "classType")]
        public string ClassType { get; set; }

        /// <summary>
        /// Validate places no rule on this value.
        /// </summary>
        [JsonProperty(PropertyName = "fareApplicationType")]
        public string FareApplicationType { get; set; }

        /// <summary>
        /// Validate gives this the same 8-character cap as ClassOfService.
        /// </summary>
        [JsonProperty(PropertyName = "fareClassOfService")]
        public string FareClassOfService { get; set; }

        /// <summary>
        /// Validate rejects more than 8 characters, so a 9-character basis code fails with
        /// MaxLength.
        /// </summary>
        [JsonProperty(PropertyName = "fareBasisCode")]
        public string FareBasisCode { get; set; }

        /// <summary>
        /// Validate accepts null or any value from 0 through 32767 inclusive, although the property
        /// itself holds any int.
        /// </summary>
        [JsonProperty(PropertyName = "fareSequence")]
        public int? FareSequence { get; set; }

        /// <summary>
        /// Validate does not check this string.
        /// </summary>
        [JsonProperty(PropertyName = "inboundOutBound")]
        public string InboundOutBound { get; set; }

        /// <summary>
        /// Validate does not check this string.
        /// </summary>
        [JsonProperty(PropertyName = "fareStatus")]
        public string FareStatus { get; set; }

        /// <summary>
        /// Indicates whether it is allotment market fare.
        /// </summary>
        [JsonProperty(PropertyName = "isAllotmentMarketFare")]
        public bool? IsAllotmentMarketFare { get; set; }

        /// <summary>
        /// Validate caps this at 8 characters, like the other class-of-service fields.
        /// </summary>
        [JsonProperty(PropertyName = "originalClassOfService")]
        public string OriginalClassOfService { get; set; }

        /// <summary>
        /// Gets or sets the fare's rule number.
        /// </summary>
        [JsonProperty(PropertyName = "ruleNumber")]
        public string RuleNumber { get; set; }

        /// <summary>
        /// Gets or sets the fare's product class.
        /// </summary>
        [JsonProperty(PropertyName = "productClass")]
        public string ProductClass { get; set; }

        /// <summary>
        /// Gets or sets the fare’s rule tariff.
        /// </summary>
        [JsonProperty(PropertyName = "ruleTariff")]
        public string RuleTariff { get; set; }

        /// <summary>
        /// Unlike the class-of-service strings, this has no length rule in Validate.
        /// </summary>
        [JsonProperty(PropertyName = "travelClassCode")]
        public string TravelClassCode { get; set; }

        /// <summary>
        /// Validate caps this at 8 characters when it is set.
        /// </summary>
        [JsonProperty(PropertyName = "crossReferenceClassOfService")]
        public string CrossReferenceClassOfService { get; set; }

        /// <summary>
        /// Gets or sets a list of passenger fares.
        /// </summary>
        [JsonProperty(PropertyName = "passengerFares")]
        public IList<PassengerFare> PassengerFares { get; set; }

        /// <summary>
        /// Validate accepts null or any value from 0 through 32767. It is the last check, run after
        /// the passenger fares.
        /// </summary>
        [JsonProperty(PropertyName = "fareLink")]
        public int? FareLink { get; set; }

        /// <summary>
        /// Runs the checks in a fixed order and throws at the first failure, so each call reports
        /// only one broken rule. For example, a four-letter CarrierCode together with a
        /// FareSequence of -1 reports only the CarrierCode MaxLength. The method is virtual, so a
        /// subclass can add its own checks.
        /// </summary>
        public virtual void Validate()
        {
            // A null carrier code skips both length checks. A non-null one must be 2 or 3
            // characters, so "AB" passes, "A" fails MinLength 2 and "ABCD" fails MaxLength 3.
            if (CarrierCode != null)
            {
                if (CarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CarrierCode", 3);
                }
                if (CarrierCode.Length < 2)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CarrierCode", 2);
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
            if (FareBasisCode != null)
            {
                if (FareBasisCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FareBasisCode", 8);
                }
                if (FareBasisCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FareBasisCode", 0);
                }
            }
            // The comparison on int? is lifted: when FareSequence is null, both > and < are false,
            // so null passes. 32767 passes, 32768 fails InclusiveMaximum, and -1 fails
            // InclusiveMinimum.
            if (FareSequence > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "FareSequence", 32767);
            }
            if (FareSequence < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "FareSequence", 0);
            }
            if (OriginalClassOfService != null)
            {
                if (OriginalClassOfService.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "OriginalClassOfService", 8);
                }
                if (OriginalClassOfService.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "OriginalClassOfService", 0);
                }
            }
            // A non-null RuleNumber may be at most 4 characters, so "12345" throws MaxLength.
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
            // A non-null ProductClass may be at most 2 characters, so "AB" passes and "ABC" fails.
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
            // A non-null RuleTariff may be at most 4 characters.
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
            if (CrossReferenceClassOfService != null)
            {
                if (CrossReferenceClassOfService.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CrossReferenceClassOfService", 8);
                }
                if (CrossReferenceClassOfService.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CrossReferenceClassOfService", 0);
                }
            }
            // Each non-null PassengerFare is checked by its own Validate, and any exception from
            // it leaves this method before FareLink is checked. Null entries are skipped, and an
            // empty or null list passes.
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
            // This uses the same lifted int? range test as FareSequence: null passes, and 0
            // through 32767 inclusive passes.
            if (FareLink > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "FareLink", 32767);
            }
            if (FareLink < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "FareLink", 0);
            }
        }
    }
}
