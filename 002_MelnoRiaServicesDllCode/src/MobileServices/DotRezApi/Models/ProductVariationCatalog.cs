/*
 * Models one catalog entry of a product variation. It holds keys, a code, descriptions, a nested
 * ProductVariationCatalogAmounts for prices, inventory and sell quantities, a usage date and a
 * payment action, all mapped to JSON by Newtonsoft.Json attributes. Every constructor parameter is
 * optional and there is no Validate, so any field can be missing.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductVariationCatalog
    {
        public ProductVariationCatalog() { }
        /// <summary>
        /// All ten parameters default to null, so calling this constructor with no arguments gives
        /// the same empty object as the parameterless constructor.
        /// </summary>
        public ProductVariationCatalog(string catalogKey = default(string), string code = default(string), string comparisonKey = default(string), Descriptions descriptions = default(Descriptions), ProductVariationCatalogAmounts amounts = default(ProductVariationCatalogAmounts), string inventoryGrouping = default(string), int? inventoryQuantity = default(int?), int? sellQuantity = default(int?), DateTime? usageDate = default(DateTime?), string paymentAction = default(string))
        {
            CatalogKey = catalogKey;
            Code = code;
            ComparisonKey = comparisonKey;
            Descriptions = descriptions;
            Amounts = amounts;
            InventoryGrouping = inventoryGrouping;
            InventoryQuantity = inventoryQuantity;
            SellQuantity = sellQuantity;
            UsageDate = usageDate;
            PaymentAction = paymentAction;
        }

        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "comparisonKey")]
        public string ComparisonKey { get; set; }
        [JsonProperty(PropertyName = "descriptions")]
        public Descriptions Descriptions { get; set; }
        /// <summary>
        /// The prices for this entry are grouped in this nested object, which is not checked here.
        /// </summary>
        [JsonProperty(PropertyName = "amounts")]
        public ProductVariationCatalogAmounts Amounts { get; set; }
        [JsonProperty(PropertyName = "inventoryGrouping")]
        public string InventoryGrouping { get; set; }
        /// <summary>
        /// Both counts are nullable, so a missing count stays null and is not turned into 0.
        /// </summary>
        [JsonProperty(PropertyName = "inventoryQuantity")]
        public int? InventoryQuantity { get; set; }
        [JsonProperty(PropertyName = "sellQuantity")]
        public int? SellQuantity { get; set; }
        /// <summary>
        /// A nullable date, so an entry can carry no usage date at all.
        /// </summary>
        [JsonProperty(PropertyName = "usageDate")]
        public DateTime? UsageDate { get; set; }
        [JsonProperty(PropertyName = "paymentAction")]
        public string PaymentAction { get; set; }
    }
}
