/*
 * Describes a compact availability search by origin and destination codes, a start date with an
 * optional end date, passenger search criteria, and optional promotion, currency and loyalty
 * values, serialized under camelCase keys. Validate works in stages. It first throws if Origin,
 * Destination or Passengers is null, then enforces exact three-character station codes, then
 * validates each non-null passenger entry, and last applies upper length limits to the promotion
 * and currency codes. Because every check throws, only the first broken rule is reported, and
 * LoyaltyFilter is not checked at all.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class AvailabilitySimpleRequest
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilitySimpleRequest class.
        /// </summary>
        public AvailabilitySimpleRequest() { }
    
        /// <summary>
        /// Initializes a new instance of the AvailabilitySimpleRequest class.
        /// </summary>
        public AvailabilitySimpleRequest(string origin, string destination, System.DateTime beginDate, System.Collections.Generic.IList<PassengerSearchCriteria> passengers, System.DateTime? endDate = default(System.DateTime?), string promotionCode = default(string), string currencyCode = default(string), string loyaltyFilter = default(string))
        {
            // BeginDate is a non-nullable DateTime, so it always holds a value; if nothing sets
            // it, it stays at default(DateTime). Validate checks neither it nor its relation to
            // EndDate.
            Origin = origin;
            Destination = destination;
            BeginDate = beginDate;
            EndDate = endDate;
            Passengers = passengers;
            PromotionCode = promotionCode;
            CurrencyCode = currencyCode;
            LoyaltyFilter = loyaltyFilter;
        }
    
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }
        
        [JsonProperty(PropertyName = "destination")]
        public string Destination { get; set; }
        
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }
        
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }
        
        [JsonProperty(PropertyName = "passengers")]
        public System.Collections.Generic.IList<PassengerSearchCriteria> Passengers { get; set; }
        
        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }
        
        [JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }
        
        [JsonProperty(PropertyName = "loyaltyFilter")]
        public string LoyaltyFilter { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Nulls are checked for all three required members before any length rule, so a
            // request with a null Destination and a four-letter Origin reports Destination as
            // null, not Origin as too long.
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
            if (Origin != null)
            {
                // Origin must be exactly three characters: "AB" fails MinLength and "ABCD" fails
                // MaxLength, each reporting the limit 3.
                if (Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            if (Destination != null)
            {
                // Destination follows the same exact three-character rule as Origin.
                if (Destination.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Destination", 3);
                }
                if (Destination.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Destination", 3);
                }
            }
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
            if (PromotionCode != null)
            {
                // PromotionCode may be null or empty; only a value longer than eight characters,
                // such as a nine-character code, is rejected.
                if (PromotionCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PromotionCode", 8);
                }
                if (PromotionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PromotionCode", 0);
                }
            }
            if (CurrencyCode != null)
            {
                // CurrencyCode is optional and capped at three characters, so "USD" passes and
                // "USDX" fails with MaxLength 3.
                if (CurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
        }
    }
}
