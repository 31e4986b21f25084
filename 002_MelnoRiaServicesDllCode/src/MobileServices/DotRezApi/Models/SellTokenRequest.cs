namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Request for selling tokens. It carries a product key and a list of per-catalog token lines.
    /// </summary>
    public class SellTokenRequest
    {
        /// <summary>
        /// Initializes a new instance of the SellTokenRequest class.
        /// </summary>
        public SellTokenRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellTokenRequest class.
        /// </summary>
        /// <param name="productKey">Must be the &lt;ProductKey&gt;(C,,api-post-sell-token-catalog,C,e6e07372c3534bea83d5956d36d78474,,18,ProductKey),product
        /// key&lt;/ProductKey&gt; for a token product as returned from SSRAvailability</param>
        /// <param name="items">A collection of token quantities that the &lt;PassengerKeys&gt;(B,,api-post-sell-token-catalog,B,,,26,PassengerKeys),passenger
        /// keys&lt;/PassengerKeys&gt; listed will receive</param>
        /// <param name="primaryPassengerKey">Must be a valid &lt;PassengerKey&gt;(C,,api-post-sell-token-catalog,C,26f35068408f4618bb1b4e2959d4d7f3,,26,PassengerKey),passenger
        /// key&lt;/PassengerKey&gt; which has already been sold on the booking</param>
        /// <param name="cultureCode">@CultureCode Type:  CultureCode MaxLength:  17</param>
        public SellTokenRequest(string productKey, System.Collections.Generic.IList<SellTokenCatalogRequest> items = default(System.Collections.Generic.IList<SellTokenCatalogRequest>), string primaryPassengerKey = default(string), string cultureCode = default(string))
        {
            // Only productKey is positional and documented as required, while items,
            // primaryPassengerKey and cultureCode default to null.
            Items = items;
            ProductKey = productKey;
            PrimaryPassengerKey = primaryPassengerKey;
            CultureCode = cultureCode;
        }

        [JsonProperty(PropertyName = "items")]
        public System.Collections.Generic.IList<SellTokenCatalogRequest> Items { get; set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "primaryPassengerKey")]
        public string PrimaryPassengerKey { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // ProductKey is required. PrimaryPassengerKey is not checked here, even though its
            // documentation says it must be valid.
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // Each non-null item runs SellTokenCatalogRequest.Validate, so an item with a null
            // CatalogKey fails the whole request.
            if (Items != null)
            {
                foreach (var element in Items)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
