namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a collection of HTTP Request headers.
    /// </summary>
    public partial class HttpRequestHeaders
    {
        /// <summary>
        /// Initializes a new instance of the HttpRequestHeaders class.
        /// </summary>
        public HttpRequestHeaders()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpRequestHeaders class.
        /// </summary>
        /// <param name="asterisk">Represents a collection of HTTP headers
        /// with unique keys and multiple values per key
        ///
        /// Represents a collection of Http headers with unique keys.</param>
        public HttpRequestHeaders(IList<string> asterisk = default(IList<string>))
        {
            // The list is stored without copying, so later changes by the caller show through.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();
        
        /// <summary>
        /// Gets or sets represents a collection of HTTP headers with unique
        /// keys and multiple values per key
        ///
        /// Represents a collection of Http headers with unique keys.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public IList<string> Asterisk { get; set; }
    }
}
