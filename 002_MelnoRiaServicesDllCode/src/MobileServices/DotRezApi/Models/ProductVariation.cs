/*
 * Models one product variation for JSON: a key, descriptions, a list of ProductVariationAttribute
 * entries and a list of ProductVariationCatalog entries. No Validate is defined, so any property,
 * including the lists, may be null.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductVariation
    {
        public ProductVariation() { }
        public ProductVariation(string productVariationKey = default(string), Descriptions descriptions = default(Descriptions), IList<ProductVariationAttribute> attributes = default(IList<ProductVariationAttribute>), IList<ProductVariationCatalog> catalog = default(IList<ProductVariationCatalog>))
        {
            ProductVariationKey = productVariationKey;
            Descriptions = descriptions;
            Attributes = attributes;
            Catalog = catalog;
        }

        [JsonProperty(PropertyName = "productVariationKey")]
        public string ProductVariationKey { get; set; }
        [JsonProperty(PropertyName = "descriptions")]
        public Descriptions Descriptions { get; set; }
        [JsonProperty(PropertyName = "attributes")]
        public IList<ProductVariationAttribute> Attributes { get; set; }
        /// <summary>
        /// Each entry is a ProductVariationCatalog, which carries its prices in its nested Amounts
        /// object.
        /// </summary>
        [JsonProperty(PropertyName = "catalog")]
        public IList<ProductVariationCatalog> Catalog { get; set; }
    }
}
