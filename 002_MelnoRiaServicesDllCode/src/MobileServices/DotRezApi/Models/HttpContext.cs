/*
 * Mirrors a server request context as a JSON model: features, request, response, connection, user,
 * items, trace identifier and session, with no Validate method. All values come in through the
 * optional constructor, which assigns them in order and then calls CustomInit. Six properties have
 * private setters, so outside code can set them only through the constructor, though Newtonsoft
 * can still fill them because they carry JsonProperty. User, Items, RequestServices,
 * RequestAborted, TraceIdentifier and Session stay writable. HttpRequest and HttpResponse each
 * hold an HttpContext back-reference, so the three types can form a cycle.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class HttpContext
    {
        /// <summary>
        /// Initializes a new instance of the HttpContext class.
        /// </summary>
        public HttpContext()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpContext class.
        /// </summary>
        public HttpContext(IList<KeyValuePairTypeObject> features = default(IList<KeyValuePairTypeObject>), HttpRequest request = default(HttpRequest), HttpResponse response = default(HttpResponse), ConnectionInfo connection = default(ConnectionInfo), WebSocketManager webSockets = default(WebSocketManager), AuthenticationManager authentication = default(AuthenticationManager), ClaimsPrincipal user = default(ClaimsPrincipal), HttpContextItems items = default(HttpContextItems), object requestServices = default(object), CancellationToken requestAborted = default(CancellationToken), string traceIdentifier = default(string), ISession session = default(ISession))
        {
            Features = features;
            Request = request;
            Response = response;
            Connection = connection;
            WebSockets = webSockets;
            Authentication = authentication;
            User = user;
            Items = items;
            RequestServices = requestServices;
            RequestAborted = requestAborted;
            TraceIdentifier = traceIdentifier;
            Session = session;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A private setter means only this constructor, code inside the partial class, or
        /// Newtonsoft (which uses non-public setters marked with JsonProperty) can assign it.
        /// </summary>
        [JsonProperty(PropertyName = "features")]
        public IList<KeyValuePairTypeObject> Features { get; private set; }

        /// <summary>
        /// When Request.HttpContext points back at this object, the serialized graph contains a
        /// reference cycle that the serializer's loop handling must deal with.
        /// </summary>
        [JsonProperty(PropertyName = "request")]
        public HttpRequest Request { get; private set; }

        /// <summary>
        /// Response can point back here through its own HttpContext property in the same way.
        /// </summary>
        [JsonProperty(PropertyName = "response")]
        public HttpResponse Response { get; private set; }

        [JsonProperty(PropertyName = "connection")]
        public ConnectionInfo Connection { get; private set; }

        [JsonProperty(PropertyName = "webSockets")]
        public WebSocketManager WebSockets { get; private set; }

        [JsonProperty(PropertyName = "authentication")]
        public AuthenticationManager Authentication { get; private set; }

        [JsonProperty(PropertyName = "user")]
        public ClaimsPrincipal User { get; set; }

        /// <summary>
        /// Items wraps a single value under the JSON key "*" (see HttpContextItems).
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public HttpContextItems Items { get; set; }

        [JsonProperty(PropertyName = "requestServices")]
        public object RequestServices { get; set; }

        [JsonProperty(PropertyName = "requestAborted")]
        public CancellationToken RequestAborted { get; set; }

        [JsonProperty(PropertyName = "traceIdentifier")]
        public string TraceIdentifier { get; set; }

        [JsonProperty(PropertyName = "session")]
        public ISession Session { get; set; }
    }
}
