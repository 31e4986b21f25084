namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Routing data read from JSON. The setters are private, so after construction or
    /// deserialization these values cannot be reassigned from outside the class.
    /// </summary>
    public class RouteData
    {
        /// <summary>
        /// Initializes a new instance of the RouteData class.
        /// </summary>
        public RouteData() { }

        /// <summary>
        /// Initializes a new instance of the RouteData class.
        /// </summary>
        public RouteData(RouteDataDataTokens dataTokens = default(RouteDataDataTokens), IList<object> routers = default(IList<object>), RouteDataValues values = default(RouteDataValues))
        {
            DataTokens = dataTokens;
            Routers = routers;
            Values = values;
        }

        /// <summary>
        /// Newtonsoft can still populate this through the attribute, even though the setter is
        /// private.
        /// </summary>
        [JsonProperty(PropertyName = "dataTokens")]
        public RouteDataDataTokens DataTokens { get; private set; }

        /// <summary>
        /// Router entries are untyped objects, so a caller has to cast each one before use.
        /// </summary>
        [JsonProperty(PropertyName = "routers")]
        public IList<object> Routers { get; private set; }

        [JsonProperty(PropertyName = "values")]
        public RouteDataValues Values { get; private set; }
    }
}
