/*
 * Holds a code, a style code and a description for a product variation detail, mapped to camelCase
 * JSON keys. There is no validation, so each of them may be null.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductVariationDetail
    {
        public ProductVariationDetail() { }
        public ProductVariationDetail(string code = default(string), string styleCode = default(string), string description = default(string))
        {
            Code = code;
            StyleCode = styleCode;
            Description = description;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "styleCode")]
        public string StyleCode { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
