using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TokenResponse contains authentication token that must be passed in all
    /// authenticated calls to dotREZ API's.
    /// </summary>
    public class TokenResponse
    {
        /// <summary>
        /// Initializes a new instance of the TokenResponse class.
        /// </summary>
        public TokenResponse()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TokenResponse class.
        /// </summary>
        /// <param name="token">Authentication token that must be passed in all
        /// authenticated calls to dotREZ API's</param>
        public TokenResponse(string token = default(string), int? idleTimeoutInMinutes = default(int?))
            : this()
        {
            // Both values are optional; a null token means no authentication token was supplied.
            Token = token;
            // A null timeout means the response did not state one; callers must not treat null as
            // zero minutes.
            IdleTimeoutInMinutes = idleTimeoutInMinutes;
        }

        /// <summary>
        /// Gets or sets authentication token that must be passed in all
        /// authenticated calls to dotREZ API's
        /// </summary>
        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets authentication session timeout
        /// </summary>
        [JsonProperty(PropertyName = "idleTimeoutInMinutes")]
        public int? IdleTimeoutInMinutes { get; set; }

    }
}
