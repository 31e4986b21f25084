/*
 * Represents a promotion code and an optional organization code in a JSON body. Validate throws a
 * Microsoft.Rest ValidationException when the promotion code is null or longer than 8 characters,
 * or when an organization code is given and is longer than 10 characters.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PromotionRequest
    {
        public PromotionRequest() { }
        /// <summary>
        /// PromotionCode is the only required argument. OrganizationCode defaults to null, and
        /// Validate then skips it.
        /// </summary>
        public PromotionRequest(string promotionCode, string organizationCode = default(string))
        {
            PromotionCode = promotionCode;
            OrganizationCode = organizationCode;
        }

        [JsonProperty(PropertyName = "promotionCode")]
        public string PromotionCode { get; set; }
        [JsonProperty(PropertyName = "organizationCode")]
        public string OrganizationCode { get; set; }

        public virtual void Validate()
        {
            if (PromotionCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PromotionCode");
            }
            if (PromotionCode != null)
            {
                // Codes of up to 8 characters pass, so "ABCDEFGHI" with 9 characters throws
                // MaxLength with the limit 8, while an empty string is accepted.
                if (PromotionCode.Length > 8)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PromotionCode", 8);
                }
                if (PromotionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PromotionCode", 0);
                }
            }
            if (OrganizationCode != null)
            {
                // The organization code is limited to 10 characters, matching the limit in
                // PointOfSale.
                if (OrganizationCode.Length > 10)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "OrganizationCode", 10);
                }
                if (OrganizationCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "OrganizationCode", 0);
                }
            }
        }
    }
}
