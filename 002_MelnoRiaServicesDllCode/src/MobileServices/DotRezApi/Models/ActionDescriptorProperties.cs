using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Gets or sets a collection of user-defined properties.
    /// </summary>
    public class ActionDescriptorProperties
    {
        /// <summary>
        /// Initializes a new instance of the ActionDescriptorProperties class.
        /// </summary>
        public ActionDescriptorProperties()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ActionDescriptorProperties class.
        /// </summary>
        public ActionDescriptorProperties(object asterisk = default(object))
        {
            // The value is typed as object, so Json.NET fills it with whatever JSON token shape
            // arrives under "*".
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public object Asterisk { get; set; }
    }
}
