namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddOnDetails class
    /// </summary>
    public partial class AddOnDetails
    {
        public AddOnDetails() { }

        /// <summary>
        /// All four codes are optional and this type has no Validate method, so no length limits
        /// are checked on the client.
        /// </summary>
        public AddOnDetails(string agentCode = default(string), string organizationCode = default(string), string domainCode = default(string), string locationCode = default(string))
        {
            AgentCode = agentCode;
            OrganizationCode = organizationCode;
            DomainCode = domainCode;
            LocationCode = locationCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the AgentCode value.
        /// </summary>
        [JsonProperty(PropertyName = "agentCode")]
        public string AgentCode { get; set; }

        /// <summary>
        /// Gets or sets the OrganizationCode value.
        /// </summary>
        [JsonProperty(PropertyName = "organizationCode")]
        public string OrganizationCode { get; set; }

        /// <summary>
        /// Gets or sets the DomainCode value.
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        /// <summary>
        /// Gets or sets the LocationCode value.
        /// </summary>
        [JsonProperty(PropertyName = "locationCode")]
        public string LocationCode { get; set; }

    }
}
