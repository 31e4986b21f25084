namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Payment type description held entirely as strings. Nothing is validated, so expiration and
    /// other formats are passed through exactly as given.
    /// </summary>
    public class ComponentPaymentType
    {
        /// <summary>
        /// Initializes a new instance of the ComponentPaymentType class.
        /// </summary>
        public ComponentPaymentType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ComponentPaymentType class.
        /// </summary>
        public ComponentPaymentType(string type = default(string), string description = default(string), string modType = default(string), string expiration = default(string), string cvv = default(string), string name = default(string), string issueNumber = default(string))
        {
            // Assignments copy the values as given. A null field is serialized according to the
            // serializer's null handling.
            this.Type = type;
            this.Description = description;
            this.ModType = modType;
            this.Expiration = expiration;
            this.Cvv = cvv;
            this.Name = name;
            this.IssueNumber = issueNumber;
        }

        /// <summary>
        /// Gets or sets type
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets modType
        /// </summary>
        [JsonProperty(PropertyName = "modType")]
        public string ModType { get; set; }

        /// <summary>
        /// Gets or sets expiration
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public string Expiration { get; set; }

        /// <summary>
        /// Gets or sets cvv
        /// </summary>
        [JsonProperty(PropertyName = "cvv")]
        public string Cvv { get; set; }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets issueNumber
        /// </summary>
        [JsonProperty(PropertyName = "issueNumber")]
        public string IssueNumber { get; set; }
    }
}
