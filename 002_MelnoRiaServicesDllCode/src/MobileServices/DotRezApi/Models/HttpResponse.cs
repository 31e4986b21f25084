/*
 * Mirrors an outgoing HTTP response as a JSON model: status code, headers, body, length, content
 * type, cookies and a started flag, plus a back-reference to its HttpContext. The constructor
 * assigns all eight values and then calls CustomInit. HttpContext, Headers, Cookies and HasStarted
 * have private setters, so they are set only by the constructor, code in the partial class, or
 * deserialization.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class HttpResponse
    {
        /// <summary>
        /// Initializes a new instance of the HttpResponse class.
        /// </summary>
        public HttpResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpResponse class.
        /// </summary>
        public HttpResponse(HttpContext httpContext = default(HttpContext), int? statusCode = default(int?), HttpResponseHeaders headers = default(HttpResponseHeaders), Stream body = default(Stream), long? contentLength = default(long?), string contentType = default(string), object cookies = default(object), bool? hasStarted = default(bool?))
        {
            HttpContext = httpContext;
            StatusCode = statusCode;
            Headers = headers;
            Body = body;
            ContentLength = contentLength;
            ContentType = contentType;
            Cookies = cookies;
            HasStarted = hasStarted;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// When HttpContext.Response points back here, the object graph forms a cycle during
        /// serialization.
        /// </summary>
        [JsonProperty(PropertyName = "httpContext")]
        public HttpContext HttpContext { get; private set; }

        /// <summary>
        /// StatusCode is an unchecked int?, so any number or null is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "statusCode")]
        public int? StatusCode { get; set; }

        [JsonProperty(PropertyName = "headers")]
        public HttpResponseHeaders Headers { get; private set; }

        [JsonProperty(PropertyName = "body")]
        public Stream Body { get; set; }

        /// <summary>
        /// ContentLength and ContentType are stored values and are not derived from Body.
        /// </summary>
        [JsonProperty(PropertyName = "contentLength")]
        public long? ContentLength { get; set; }

        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; set; }

        [JsonProperty(PropertyName = "cookies")]
        public object Cookies { get; private set; }

        [JsonProperty(PropertyName = "hasStarted")]
        public bool? HasStarted { get; private set; }

    }
}
