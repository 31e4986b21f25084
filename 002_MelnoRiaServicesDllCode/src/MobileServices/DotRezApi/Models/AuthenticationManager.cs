using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AuthenticationManager
    {
        /// <summary>
        /// Initializes a new instance of the AuthenticationManager class.
        /// </summary>
        public AuthenticationManager()
        {
            // The parameterless constructor leaves HttpContext null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AuthenticationManager class.
        /// </summary>
        public AuthenticationManager(HttpContext httpContext = default(HttpContext))
        {
            // The private setter means this constructor is the only place HttpContext can be set
            // from outside.
            HttpContext = httpContext;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The property is serialized under the JSON name "httpContext".
        /// </summary>
        [JsonProperty(PropertyName = "httpContext")]
        public HttpContext HttpContext { get; private set; }

    }
}
