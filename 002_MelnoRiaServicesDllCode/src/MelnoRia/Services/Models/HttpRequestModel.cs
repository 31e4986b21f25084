using Newtonsoft.Json;

namespace MelnoRia.Services.Models
{
    /// <summary>
    /// A request body that carries one value under "request" (e.g. the journey key whose bundles
    /// are asked for).
    /// </summary>
    public class HttpRequestModel<T>
    {
        public HttpRequestModel()
        {
        }

        public HttpRequestModel(T request)
        {
            Request = request;
        }

        [JsonProperty("request")]
        public T Request { get; set; }
    }
}
