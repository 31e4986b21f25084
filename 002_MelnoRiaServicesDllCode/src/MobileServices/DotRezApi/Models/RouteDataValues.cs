namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Wraps a single JSON member named "*", which is mapped to Asterisk.
    /// </summary>
    public class RouteDataValues
    {
        /// <summary>
        /// Initializes a new instance of the RouteDataValues class.
        /// </summary>
        public RouteDataValues() { }

        /// <summary>
        /// Initializes a new instance of the RouteDataValues class.
        /// </summary>
        public RouteDataValues(object asterisk = default(object))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// Typed as object, so its content is not checked when deserialized.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public object Asterisk { get; set; }
    }
}
