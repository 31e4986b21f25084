namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class FilterDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the FilterDescriptor class.
        /// </summary>
        public FilterDescriptor()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FilterDescriptor class.
        /// </summary>
        public FilterDescriptor(object filter = default(object), int? order = default(int?), int? scope = default(int?))
        {
            // Filter and Scope have private setters, so only this constructor or JSON
            // deserialization can set them.
            Filter = filter;
            Order = order;
            Scope = scope;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "filter")]
        public object Filter { get; private set; }

        /// <summary>
        /// Order is the only member that can be changed after construction; there is no Validate,
        /// so any int or null is sent.
        /// </summary>
        [JsonProperty(PropertyName = "order")]
        public int? Order { get; set; }

        [JsonProperty(PropertyName = "scope")]
        public int? Scope { get; private set; }

    }
}
