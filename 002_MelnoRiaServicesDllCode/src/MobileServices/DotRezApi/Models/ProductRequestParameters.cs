/*
 * Wraps one optional string that Newtonsoft.Json reads and writes under the literal JSON key "*",
 * with no validation.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductRequestParameters
    {
        public ProductRequestParameters() { }
        public ProductRequestParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
