using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Breakdown of rates (rate code, price and currency) given a product.
    /// Used when shopping price for a product (hotel room, national car,
    /// airport transfer etc)
    /// </summary>
    public class ProductPriceBreakdown
    {
        /// <summary>
        /// Initializes a new instance of the ProductPriceBreakdown class.
        /// </summary>
        public ProductPriceBreakdown()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ProductPriceBreakdown class.
        /// </summary>
        public ProductPriceBreakdown(double? minPrice = default(double?), double? maxPrice = default(double?), double? displayPrice = default(double?))
        {
            // The three prices are nullable doubles. No ordering between MinPrice and MaxPrice is
            // enforced, and with no Validate method any value, including a negative one, is sent
            // as given.
            MinPrice = minPrice;
            MaxPrice = maxPrice;
            DisplayPrice = displayPrice;
        }

        [JsonProperty(PropertyName = "minPrice")]
        public double? MinPrice { get; set; }

        [JsonProperty(PropertyName = "maxPrice")]
        public double? MaxPrice { get; set; }

        [JsonProperty(PropertyName = "displayPrice")]
        public double? DisplayPrice { get; set; }
    }
}
