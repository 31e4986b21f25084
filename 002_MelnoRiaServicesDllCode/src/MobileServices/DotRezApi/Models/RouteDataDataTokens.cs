namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Wraps a single JSON member whose name is "*", which is not a valid C# identifier.
    /// </summary>
    public class RouteDataDataTokens
    {
        /// <summary>
        /// Initializes a new instance of the RouteDataDataTokens class.
        /// </summary>
        public RouteDataDataTokens() { }

        /// <summary>
        /// Initializes a new instance of the RouteDataDataTokens class.
        /// </summary>
        public RouteDataDataTokens(object asterisk = default(object))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// Typed as object, so any JSON value is accepted here.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public object Asterisk { get; set; }
    }
}
