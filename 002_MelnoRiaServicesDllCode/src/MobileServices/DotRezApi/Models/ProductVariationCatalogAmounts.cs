/*
 * Groups the price figures of a catalog entry (base, listing and estimated price, markup,
 * estimated taxes and fees) as nullable doubles, together with an optional Discount object, all
 * mapped to JSON. Nothing here links the figures to each other: EstimatedPrice is stored as given
 * and is not computed from the other amounts.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class ProductVariationCatalogAmounts
    {
        public ProductVariationCatalogAmounts() { }
        public ProductVariationCatalogAmounts(double? basePrice = default(double?), double? listingPrice = default(double?), double? markupAmount = default(double?), double? estimatedTotalTaxes = default(double?), double? estimatedTotalFees = default(double?), double? estimatedPrice = default(double?), Discount discount = default(Discount))
        {
            BasePrice = basePrice;
            ListingPrice = listingPrice;
            MarkupAmount = markupAmount;
            EstimatedTotalTaxes = estimatedTotalTaxes;
            EstimatedTotalFees = estimatedTotalFees;
            EstimatedPrice = estimatedPrice;
            Discount = discount;
        }

        /// <summary>
        /// The amounts are double? values, so a missing figure stays null instead of becoming 0,
        /// and stored values are subject to binary floating-point rounding.
        /// </summary>
        [JsonProperty(PropertyName = "basePrice")]
        public double? BasePrice { get; set; }
        [JsonProperty(PropertyName = "listingPrice")]
        public double? ListingPrice { get; set; }
        [JsonProperty(PropertyName = "markupAmount")]
        public double? MarkupAmount { get; set; }
        [JsonProperty(PropertyName = "estimatedTotalTaxes")]
        public double? EstimatedTotalTaxes { get; set; }
        [JsonProperty(PropertyName = "estimatedTotalFees")]
        public double? EstimatedTotalFees { get; set; }
        [JsonProperty(PropertyName = "estimatedPrice")]
        public double? EstimatedPrice { get; set; }
        [JsonProperty(PropertyName = "discount")]
        public Discount Discount { get; set; }
    }
}
