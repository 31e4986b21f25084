using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TokenRequest
    /// </summary>
    public class TokenRequest
    {
        /// <summary>
        /// Initializes a new instance of the TokenRequest class.
        /// </summary>
        public TokenRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TokenRequest class.
        /// </summary>
        public TokenRequest(Credentials credentials = default(Credentials), string applicationName = default(string))
            : this()
        {
            // The credentials object is stored as given and not validated here.
            this.Credentials = credentials;
            // The application name may be null here; per the property's own comment it can instead
            // come from the route parameter.
            ApplicationName = applicationName;
        }

        /// <summary>
        /// Gets or sets credentials assigned to the user
        /// </summary>
        [JsonProperty(PropertyName = "credentials")]
        public Credentials Credentials { get; set; }

        /// <summary>
        /// Gets or sets application name assigned to the subscriber. Application
        /// name can be specified either here or in the route parameter.
        /// </summary>
        [JsonProperty(PropertyName = "applicationName")]
        public string ApplicationName { get; set; }

    }
}
