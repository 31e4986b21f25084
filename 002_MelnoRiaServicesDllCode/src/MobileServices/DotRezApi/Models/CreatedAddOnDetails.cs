using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the attributes to identify a transaction
    /// </summary>
    public class CreatedAddOnDetails
    {
        /// <summary>
        /// Initializes a new instance of the CreatedAddOnDetails class.
        /// </summary>
        public CreatedAddOnDetails()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CreatedAddOnDetails class.
        /// </summary>
        public CreatedAddOnDetails(string agentReference = default(string), string agentCode = default(string), DateTime? date = default(DateTime?), string organizationCode = default(string), string domainCode = default(string), string locationCode = default(string))
        {
            // All fields are optional and nothing is validated, so any of them may be null when
            // sent to the service.
            AgentReference = agentReference;
            AgentCode = agentCode;
            // A null Date stays null rather than defaulting to DateTime.MinValue, because the type
            // is nullable.
            Date = date;
            OrganizationCode = organizationCode;
            DomainCode = domainCode;
            LocationCode = locationCode;
        }
     
        /// <summary>
        /// Gets or sets agent-provided reference
        /// </summary>
        [JsonProperty(PropertyName = "agentReference")]
        public string AgentReference { get; set; }

        /// <summary>
        /// Gets or sets agent code
        /// </summary>
        [JsonProperty(PropertyName = "agentCode")]
        public string AgentCode { get; set; }

        /// <summary>
        /// Gets or sets effective date/time
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Gets or sets organization code
        /// </summary>
        [JsonProperty(PropertyName = "organizationCode")]
        public string OrganizationCode { get; set; }

        /// <summary>
        /// Gets or sets domain code
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        /// <summary>
        /// Gets or sets location code
        /// </summary>
        [JsonProperty(PropertyName = "locationCode")]
        public string LocationCode { get; set; }

    }
}
