namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// A simple model for supporting origin, destination, begin and end date service
    /// values.
    /// </summary>
    public partial class LowFareAvailabilitySearchSimpleRequest
    {
        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilitySearchSimpleRequest class.
        /// </summary>
        public LowFareAvailabilitySearchSimpleRequest()
        {
            // Leaves Origin, Destination and Passengers null, so Validate fails until they are
            // set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilitySearchSimpleRequest class.
        /// </summary>
        public LowFareAvailabilitySearchSimpleRequest(string origin, string destination, System.DateTime beginDate, System.Collections.Generic.IList<PassengerSearchCriteria> passengers, System.DateTime? endDate = default(System.DateTime?), string promotionCode = default(string), string currencyCode = default(string), string loyaltyFilter = default(string), int? daysToLeft = default(int?), int? daysToRight = default(int?))
        {
            // Stored unchecked. Nothing here checks that EndDate follows BeginDate or that the day
            // offsets are non-negative.
            Origin = origin;
            Destination = destination;
            BeginDate = beginDate;
            EndDate = endDate;
            Passengers = passengers;
            PromotionCode = promotionCode;
            CurrencyCode = currencyCode;
            LoyaltyFilter = loyaltyFilter;
            DaysToLeft = daysToLeft;
            DaysToRight = daysToRight;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the origin station code value.
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Get or set the destination station code value.
        /// </summary>
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }

        /// <summary>
        /// Get or set the begin service date.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Get or set the end service date.
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Required list. Null entries are skipped during Validate.
        /// </summary>
        [JsonProperty(PropertyName = "passengers")]
        public System.Collections.Generic.IList<PassengerSearchCriteria> Passengers { get; set; }

        /// <summary>
        /// Get or set the promotion code.
        /// </summary>
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }

        /// <summary>
        /// Get or set the currency to use when requesting rates.
        /// </summary>
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Get or set the loyalty filter.
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyFilter")]
        public string LoyaltyFilter { get; set; }

        /// <summary>
        /// Get or set the number of days before the begin date to include.
        /// </summary>
        [JsonProperty(PropertyName = "daysToLeft")]
        public int? DaysToLeft { get; set; }

        /// <summary>
        /// Get or set the number of days after the end date to include.
        /// </summary>
        [JsonProperty(PropertyName = "daysToRight")]
        public int? DaysToRight { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The three null checks run before any length check, so a missing field is reported
            // first.
            if (Origin == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Origin");
            }
            if (Destination == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Destination");
            }
            if (Passengers == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Passengers");
            }
            // Together with the next check, Origin must be exactly 3 characters. For example,
            // "LAX" passes.
            if (Origin != null)
            {
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
            }
            if (Origin != null)
            {
                if (Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            // Destination must be exactly 3 characters, the same rule as Origin.
            if (Destination != null)
            {
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
            }
            if (Destination != null)
            {
                if (Destination.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 3);
                }
            }
            // Passengers are validated before the optional codes. A bad passenger is reported even
            // if PromotionCode is also too long.
            if (Passengers != null)
            {
                foreach (var element in Passengers)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // Optional code of at most 8 characters. An empty string passes.
            if (PromotionCode != null)
            {
                if (PromotionCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PromotionCode", 8);
                }
            }
            // Never throws, because a length cannot be negative.
            if (PromotionCode != null)
            {
                if (PromotionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PromotionCode", 0);
                }
            }
            // Optional code of at most 3 characters. Shorter values such as "US" still pass.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
            }
            // Never throws, for the same reason as the other zero-minimum checks.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
