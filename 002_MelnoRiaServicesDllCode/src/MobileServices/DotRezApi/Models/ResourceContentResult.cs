namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Describes one piece of resource content, keyed by ContentId.
    /// </summary>
    public class ResourceContentResult
    {
        /// <summary>
        /// Initializes a new instance of the ResourceContentResult class.
        /// </summary>
        public ResourceContentResult() { }

        /// <summary>
        /// Initializes a new instance of the ResourceContentResult class.
        /// </summary>
        public ResourceContentResult(long contentId, string name = default(string), string description = default(string), string type = default(string))
        {
            ContentId = contentId;
            Name = name;
            Description = description;
            Type = type;
        }

        /// <summary>
        /// Gets or sets unique, retrieval ID that references a specific resource content
        /// </summary>
        [JsonProperty(PropertyName = "contentId")]
        public long ContentId { get; set; }

        /// <summary>
        /// Gets or sets content name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets content description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets content type, uses the `resourceIdentifier` as its type
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// This check is intentionally empty, so calling it never throws for this type.
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}
