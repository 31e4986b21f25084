/*
 * Pairs a string value with a nullable HasValue flag. Both setters are private, so other code sets
 * them only through the constructor, and nothing here checks that the flag matches the value.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class QueryString
    {
        public QueryString() { }
        public QueryString(string value = default(string), bool? hasValue = default(bool?))
        {
            Value = value;
            HasValue = hasValue;
        }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; private set; }
        [JsonProperty(PropertyName = "hasValue")]
        public bool? HasValue { get; private set; }
    }
}
