/*
 * Pairs a code with a description as a two-field JSON object; both are optional and there is no
 * validation, so either may be null.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public class Parameter
    {
        public Parameter()
        {
        }

        public Parameter(string code = default(string), string description = default(string))
        {
            Code = code;
            Description = description;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
