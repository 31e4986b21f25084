/*
 * Describes a point of sale, made of agent, organization, domain and location codes, for a JSON
 * body. Validate first requires AgentCode and OrganizationCode. It then checks the maximum length
 * of each of the four codes in declaration order and throws a Microsoft.Rest ValidationException
 * on the first failure. DomainCode and LocationCode may be null, and then they are skipped.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PointOfSale
    {
        public PointOfSale() { }
        /// <summary>
        /// AgentCode and OrganizationCode are the required pair and come first, while DomainCode
        /// and LocationCode default to null. The parameter order differs from the property order,
        /// so positional calls must follow this signature.
        /// </summary>
        public PointOfSale(string agentCode, string organizationCode, string domainCode = default(string), string locationCode = default(string))
        {
            AgentCode = agentCode;
            DomainCode = domainCode;
            LocationCode = locationCode;
            OrganizationCode = organizationCode;
        }

        [JsonProperty(PropertyName = "agentCode")]
        public string AgentCode { get; set; }
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }
        [JsonProperty(PropertyName = "locationCode")]
        public string LocationCode { get; set; }
        [JsonProperty(PropertyName = "organizationCode")]
        public string OrganizationCode { get; set; }

        public virtual void Validate()
        {
            // Both required-field checks run before any length check, so a null OrganizationCode
            // is reported even when AgentCode is also too long.
            if (AgentCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AgentCode");
            }
            if (OrganizationCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OrganizationCode");
            }
            if (AgentCode != null)
            {
                // An agent code may have up to 64 characters.
                if (AgentCode.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "AgentCode", 64);
                }
                if (AgentCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "AgentCode", 0);
                }
            }
            if (DomainCode != null)
            {
                // DomainCode and LocationCode share a limit of 5 characters, so a value such as
                // "ABCDEF" throws MaxLength for whichever field holds it.
                if (DomainCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DomainCode", 5);
                }
                if (DomainCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DomainCode", 0);
                }
            }
            if (LocationCode != null)
            {
                if (LocationCode.Length > 5)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "LocationCode", 5);
                }
                if (LocationCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "LocationCode", 0);
                }
            }
            if (OrganizationCode != null)
            {
                // The organization code is limited to 10 characters, the same limit
                // PromotionRequest uses for its own OrganizationCode.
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
