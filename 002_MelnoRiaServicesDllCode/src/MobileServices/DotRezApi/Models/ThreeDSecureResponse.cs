/*
 * Carries five optional string values that Newtonsoft.Json maps to the JSON keys named in each
 * attribute. Json.NET uses the public parameterless constructor when reading, and the other
 * constructor copies each argument straight into its property with no checks.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// ThreeDSecureResponse
    /// </summary>
    public class ThreeDSecureResponse
    {
        /// <summary>
        /// Initializes a new instance of the ThreeDSecureResponse class.
        /// </summary>
        public ThreeDSecureResponse()
        {
        }
        /// <summary>
        /// Initializes a new instance of the ThreeDSecureResponse class.
        /// </summary>
        public ThreeDSecureResponse(string redirectUrl = default(string), string paReq = default(string), string responseUrl = default(string), string md = default(string), string raw = default(string))
        {
            // Every argument defaults to null, so a caller can pass only the values it has and the
            // rest stay null.
            RedirectUrl = redirectUrl;
            PaReq = paReq;
            ResponseUrl = responseUrl;
            Md = md;
            Raw = raw;
        }

        /// <summary>
        /// The JSON key is camel-case while the property is Pascal-case, so renaming the property
        /// leaves the wire name unchanged but editing this string does not.
        /// </summary>
        [JsonProperty(PropertyName = "redirectUrl")]
        public string RedirectUrl { get; set; }

        [JsonProperty(PropertyName = "paReq")]
        public string PaReq { get; set; }

        [JsonProperty(PropertyName = "responseUrl")]
        public string ResponseUrl { get; set; }

        [JsonProperty(PropertyName = "md")]
        public string Md { get; set; }

        [JsonProperty(PropertyName = "raw")]
        public string Raw { get; set; }

    }
}
