using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Context object for execution of an action.
    /// </summary>
    public class ActionContext
    {
        /// <summary>
        /// Initializes a new instance of the ActionContext class.
        /// </summary>
        public ActionContext()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ActionContext class.
        /// </summary>
        public ActionContext(ActionDescriptor actionDescriptor = default(ActionDescriptor), HttpContext httpContext = default(HttpContext), ActionContextModelState modelState = default(ActionContextModelState), RouteData routeData = default(RouteData))
        {
            // This class has no Validate method. The nested objects are passed through without
            // checks.
            ActionDescriptor = actionDescriptor;
            HttpContext = httpContext;
            ModelState = modelState;
            RouteData = routeData;
        }

        [JsonProperty(PropertyName = "actionDescriptor")]
        public ActionDescriptor ActionDescriptor { get; set; }

        [JsonProperty(PropertyName = "httpContext")]
        public HttpContext HttpContext { get; set; }

        /// <summary>
        /// ModelState has a private setter, so it can be set only through this constructor or
        /// through Newtonsoft.Json deserialization, since JsonProperty lets Json.NET use non-public
        /// setters.
        /// </summary>
        [JsonProperty(PropertyName = "modelState")]
        public ActionContextModelState ModelState { get; private set; }

        /// <summary>
        /// Gets or sets the routeData.
        /// </summary>
        [JsonProperty(PropertyName = "routeData")]
        public RouteData RouteData { get; set; }
    }
}
