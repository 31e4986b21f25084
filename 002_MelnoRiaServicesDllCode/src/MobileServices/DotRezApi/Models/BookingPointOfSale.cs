/*
 * Describes the point of sale behind a booking: agent, organization, domain, location, country and
 * source system codes, mapped to JSON keys by attribute. AgentCode and OrganizationCode are
 * required: they are the only non-optional constructor parameters and the only properties Validate
 * rejects when null. Validate then caps each present code at a fixed length, and an empty string
 * passes every check.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPointOfSale
    {
        /// <summary>
        /// Initializes a new instance of the BookingPointOfSale class.
        /// </summary>
        public BookingPointOfSale()
        {
            // Leaves all six codes null and skips CustomInit, so an object made this way fails
            // Validate until AgentCode and OrganizationCode are set.
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPointOfSale class.
        /// </summary>
        public BookingPointOfSale(string agentCode, string organizationCode, string isoCountryCode = default(string), string sourceSystemCode = default(string), string domainCode = default(string), string locationCode = default(string))
        {
            // Assignment order differs from parameter order. Positional callers pass agentCode
            // first and organizationCode second, then the four optional codes, starting with
            // isoCountryCode.
            IsoCountryCode = isoCountryCode;
            SourceSystemCode = sourceSystemCode;
            AgentCode = agentCode;
            DomainCode = domainCode;
            LocationCode = locationCode;
            OrganizationCode = organizationCode;
            // CustomInit runs only here, after all six assignments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        [JsonProperty(PropertyName = "isoCountryCode")]
        public string IsoCountryCode { get; set; }

        [JsonProperty(PropertyName = "sourceSystemCode")]
        public string SourceSystemCode { get; set; }

        [JsonProperty(PropertyName = "agentCode")]
        public string AgentCode { get; set; }

        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        [JsonProperty(PropertyName = "locationCode")]
        public string LocationCode { get; set; }

        [JsonProperty(PropertyName = "organizationCode")]
        public string OrganizationCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Null checks come before the length checks, so an object with both required codes
            // null reports AgentCode, the first one tested.
            if (AgentCode == null)
            {
                // Each ValidationException carries the rule, the property name and, for length
                // rules, the limit, so callers can tell which field failed.
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "AgentCode");
            }
            if (OrganizationCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "OrganizationCode");
            }
            // The first failing check throws and ends Validate, so at most one problem is reported
            // per call.
            if (IsoCountryCode != null)
            {
                // At most two characters are allowed: "US" passes, and "USA" throws MaxLength with
                // limit 2.
                if (IsoCountryCode.Length > 2)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "IsoCountryCode", 2);
                }
                if (IsoCountryCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "IsoCountryCode", 0);
                }
            }
            if (SourceSystemCode != null)
            {
                // At most three characters are allowed; a null code skips the check.
                if (SourceSystemCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "SourceSystemCode", 3);
                }
                if (SourceSystemCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "SourceSystemCode", 0);
                }
            }
            if (AgentCode != null)
            {
                // This is the longest limit in the class: up to 64 characters pass, so a
                // 65-character agent code throws MaxLength with limit 64.
                if (AgentCode.Length > 64)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "AgentCode", 64);
                }
                if (AgentCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "AgentCode", 0);
                }
            }
            if (DomainCode != null)
            {
                // DomainCode and LocationCode share the same five-character cap.
                if (DomainCode.Length > 5)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "DomainCode", 5);
                }
                if (DomainCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "DomainCode", 0);
                }
            }
            if (LocationCode != null)
            {
                if (LocationCode.Length > 5)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "LocationCode", 5);
                }
                if (LocationCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "LocationCode", 0);
                }
            }
            if (OrganizationCode != null)
            {
                // Up to ten characters are allowed: "ABCDEFGHIJ" passes, and an eleven-character
                // value throws MaxLength with limit 10.
                if (OrganizationCode.Length > 10)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "OrganizationCode", 10);
                }
                if (OrganizationCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "OrganizationCode", 0);
                }
            }
        }
    }
}
