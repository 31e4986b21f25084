using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AttributeRouteInfo
    {
        /// <summary>
        /// Initializes a new instance of the AttributeRouteInfo class.
        /// </summary>
        public AttributeRouteInfo()
        {
            // The parameterless constructor leaves all three fields null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AttributeRouteInfo class.
        /// </summary>
        public AttributeRouteInfo(string template = default(string), int? order = default(int?), string name = default(string))
        {
            // No validation exists for this type, so any template, order or name is sent as given.
            Template = template;
            Order = order;
            Name = name;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Serialized under the JSON name "template".
        /// </summary>
        [JsonProperty(PropertyName = "template")]
        public string Template { get; set; }

        /// <summary>
        /// Order is nullable, so leaving it unset sends null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "order")]
        public int? Order { get; set; }

        /// <summary>
        /// Serialized under the JSON name "name".
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

    }
}
