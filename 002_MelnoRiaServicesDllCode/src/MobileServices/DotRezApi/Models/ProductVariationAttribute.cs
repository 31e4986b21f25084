/*
 * Models one attribute of a product variation as a code and a type code, each paired with a
 * readable description, all mapped to camelCase JSON keys. The class has no Validate, so every
 * field is optional and may be null.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductVariationAttribute
    {
        public ProductVariationAttribute() { }
        public ProductVariationAttribute(string code = default(string), string typeCode = default(string), string description = default(string), string typeDescription = default(string))
        {
            Code = code;
            TypeCode = typeCode;
            Description = description;
            TypeDescription = typeDescription;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "typeCode")]
        public string TypeCode { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "typeDescription")]
        public string TypeDescription { get; set; }
    }
}
