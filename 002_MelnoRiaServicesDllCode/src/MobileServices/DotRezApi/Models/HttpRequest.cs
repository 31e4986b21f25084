/*
 * Mirrors an incoming HTTP request as a JSON model: method, scheme, host, path parts, query,
 * headers, cookies, body and form. The optional constructor assigns all seventeen values in order
 * and then calls CustomInit. There is no Validate, so any property may be null or disagree with
 * another. HttpContext, Headers and HasFormContentType have private setters, so only the
 * constructor, code within the partial class or Newtonsoft deserialization fill them.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class HttpRequest
    {
        /// <summary>
        /// Initializes a new instance of the HttpRequest class.
        /// </summary>
        public HttpRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HttpRequest class.
        /// </summary>
        public HttpRequest(HttpContext httpContext = default(HttpContext), string method = default(string), string scheme = default(string), bool? isHttps = default(bool?), HostString host = default(HostString), PathString pathBase = default(PathString), PathString path = default(PathString), QueryString queryString = default(QueryString), IList<KeyValuePairStringStringValues> query = default(IList<KeyValuePairStringStringValues>), string protocol = default(string), HttpRequestHeaders headers = default(HttpRequestHeaders), IList<KeyValuePairStringString> cookies = default(IList<KeyValuePairStringString>), long? contentLength = default(long?), string contentType = default(string), Stream body = default(Stream), bool? hasFormContentType = default(bool?), IList<KeyValuePairStringStringValues> form = default(IList<KeyValuePairStringStringValues>))
        {
            HttpContext = httpContext;
            Method = method;
            Scheme = scheme;
            IsHttps = isHttps;
            Host = host;
            PathBase = pathBase;
            Path = path;
            QueryString = queryString;
            Query = query;
            Protocol = protocol;
            Headers = headers;
            Cookies = cookies;
            ContentLength = contentLength;
            ContentType = contentType;
            Body = body;
            HasFormContentType = hasFormContentType;
            Form = form;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Back-reference to the owning context. HttpContext.Request may point here, which forms a
        /// cycle when the graph is serialized.
        /// </summary>
        [JsonProperty(PropertyName = "httpContext")]
        public HttpContext HttpContext { get; private set; }

        [JsonProperty(PropertyName = "method")]
        public string Method { get; set; }

        [JsonProperty(PropertyName = "scheme")]
        public string Scheme { get; set; }

        /// <summary>
        /// IsHttps and Scheme are set independently, so nothing keeps them in agreement; for
        /// example, Scheme "http" with IsHttps true is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "isHttps")]
        public bool? IsHttps { get; set; }

        [JsonProperty(PropertyName = "host")]
        public HostString Host { get; set; }

        [JsonProperty(PropertyName = "pathBase")]
        public PathString PathBase { get; set; }

        [JsonProperty(PropertyName = "path")]
        public PathString Path { get; set; }

        /// <summary>
        /// QueryString and the Query list are separate fields, and nothing here derives one from
        /// the other.
        /// </summary>
        [JsonProperty(PropertyName = "queryString")]
        public QueryString QueryString { get; set; }

        [JsonProperty(PropertyName = "query")]
        public IList<KeyValuePairStringStringValues> Query { get; set; }

        [JsonProperty(PropertyName = "protocol")]
        public string Protocol { get; set; }

        /// <summary>
        /// Headers wraps a string list under the JSON key "*" (see HttpRequestHeaders). Its private
        /// setter leaves the constructor and deserialization as the only ways to fill it from
        /// outside.
        /// </summary>
        [JsonProperty(PropertyName = "headers")]
        public HttpRequestHeaders Headers { get; private set; }

        [JsonProperty(PropertyName = "cookies")]
        public IList<KeyValuePairStringString> Cookies { get; set; }

        /// <summary>
        /// ContentLength is a separate long? and is never compared with the actual length of Body.
        /// </summary>
        [JsonProperty(PropertyName = "contentLength")]
        public long? ContentLength { get; set; }

        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; set; }

        [JsonProperty(PropertyName = "body")]
        public Stream Body { get; set; }

        /// <summary>
        /// HasFormContentType is stored, not computed from ContentType, so the two can disagree.
        /// </summary>
        [JsonProperty(PropertyName = "hasFormContentType")]
        public bool? HasFormContentType { get; private set; }

        [JsonProperty(PropertyName = "form")]
        public IList<KeyValuePairStringStringValues> Form { get; set; }
    }
}
