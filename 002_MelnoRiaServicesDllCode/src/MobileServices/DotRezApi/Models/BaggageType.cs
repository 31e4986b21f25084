/*
 * Describes a baggage type by code, weight type, free-bag and inactive flags, display name and a
 * weight reduction amount. Validate requires BaggageTypeCode and limits it to one to six
 * characters. It caps Name at 64 characters when present and keeps WeightReducedBy within 0 to 999
 * inclusive. The first failed rule throws a ValidationException naming the member and the limit.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class BaggageType
    {
        /// <summary>
        /// Initializes a new instance of the BaggageType class.
        /// </summary>
        public BaggageType() { }
    
        /// <summary>
        /// Initializes a new instance of the BaggageType class.
        /// </summary>
        public BaggageType(string baggageTypeCode, string bagWeightType = default(string), bool? freeBag = default(bool?), bool? inActive = default(bool?), string name = default(string), int? weightReducedBy = default(int?))
        {
            BaggageTypeCode = baggageTypeCode;
            BagWeightType = bagWeightType;
            FreeBag = freeBag;
            InActive = inActive;
            Name = name;
            WeightReducedBy = weightReducedBy;
        }
    
        [JsonProperty(PropertyName = "baggageTypeCode")]
        public string BaggageTypeCode { get; set; }
        
        [JsonProperty(PropertyName = "bagWeightType")]
        public string BagWeightType { get; set; }
        
        [JsonProperty(PropertyName = "freeBag")]
        public bool? FreeBag { get; set; }
        
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }
        
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        
        [JsonProperty(PropertyName = "weightReducedBy")]
        public int? WeightReducedBy { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null check runs before the length check, so a missing code is reported as
            // CannotBeNull rather than failing on Length.
            if (BaggageTypeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "BaggageTypeCode");
            }
            if (BaggageTypeCode != null)
            {
                // The allowed range is 1 to 6 characters: an empty string fails MinLength 1 and a
                // seven-character code fails MaxLength 6.
                if (BaggageTypeCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "BaggageTypeCode", 6);
                }
                if (BaggageTypeCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "BaggageTypeCode", 1);
                }
            }
            if (Name != null)
            {
                // Name is optional, and a 65-character name is rejected with MaxLength 64.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
            // WeightReducedBy is nullable, and a lifted comparison with null is false, so a
            // missing value passes both bounds. A value of 1000 fails InclusiveMaximum and -1
            // fails InclusiveMinimum, while 0 and 999 are accepted.
            if (WeightReducedBy > 999)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "WeightReducedBy", 999);
            }
            if (WeightReducedBy < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "WeightReducedBy", 0);
            }
        }
    }
}
