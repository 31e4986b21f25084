using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Gets or sets the route values associated with the action.
    /// </summary>
    public class ActionDescriptorRouteValues
    {
        /// <summary>
        /// Initializes a new instance of the ActionDescriptorRouteValues class.
        /// </summary>
        public ActionDescriptorRouteValues()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ActionDescriptorRouteValues class.
        /// </summary>
        public ActionDescriptorRouteValues(string asterisk = default(string))
        {
            // A single string stored under the JSON key "*". Other keys in the incoming object
            // have no matching property and are not kept.
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
