namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a collection of HTTP Response headers.
    /// </summary>
    public partial class HttpResponseHeaders
    {
        /// <summary>
        /// Initializes a new instance of the HttpResponseHeaders class.
        /// </summary>
        public HttpResponseHeaders()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpResponseHeaders class.
        /// </summary>
        /// <param name="asterisk">Represents a collection of HTTP headers
        /// with unique keys and multiple values per key
        ///
        /// Represents a collection of Http headers with unique keys.</param>
        public HttpResponseHeaders(IList<string> asterisk = default(IList<string>))
        {
            // The list reference is kept as passed, not copied.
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
