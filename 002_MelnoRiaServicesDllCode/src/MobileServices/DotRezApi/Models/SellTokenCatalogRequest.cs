namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// One token sale line: a catalog key, plus a per-passenger quantity and optional
    /// personalizations.
    /// </summary>
    public class SellTokenCatalogRequest
    {
        /// <summary>
        /// Initializes a new instance of the SellTokenCatalogRequest class.
        /// </summary>
        public SellTokenCatalogRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellTokenCatalogRequest class.
        /// </summary>
        /// <param name="catalogKey">Must be the &lt;CatalogKey&gt;(C,,api-put-ancillary,C,be5d9a29d38842edaea3255c5fe21904,,18,CatalogKey),ancillary
        /// offer key&lt;/CatalogKey&gt; for a token product as returned from SSRAvailability</param>
        /// <param name="quantity">The quantity that each passenger in the &lt;PassengerKeys&gt;(B,,api-post-sell-token-catalog,B,,,13,PassengerKeys),passenger
        /// keys&lt;/PassengerKeys&gt; area will receive</param>
        /// <param name="parameters">@empty Type:  Object</param>
        /// <param name="personalizations">Any personalizations for the ancillary offer must be passed in this section
        /// See ConfigureAncillaryOfferOptions and GetPersonalizations methods for details. Type:
        /// Array</param>
        public SellTokenCatalogRequest(string catalogKey, int quantity, SellTokenCatalogRequestParameters parameters = default(SellTokenCatalogRequestParameters), System.Collections.Generic.IList<SelectedPersonalization> personalizations = default(System.Collections.Generic.IList<SelectedPersonalization>))
        {
            Parameters = parameters;
            CatalogKey = catalogKey;
            Quantity = quantity;
            Personalizations = personalizations;
        }

        [JsonProperty(PropertyName = "parameters")]
        public SellTokenCatalogRequestParameters Parameters { get; set; }

        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        /// <summary>
        /// Quantity is a non-nullable int, so it is always serialized, as 0 when unset, and
        /// Validate puts no range on it.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "personalizations")]
        public System.Collections.Generic.IList<SelectedPersonalization> Personalizations { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // CatalogKey is the only required field, and an empty string passes.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            // Each non-null personalization validates itself. A null list or null entries are
            // accepted.
            if (Personalizations != null)
            {
                foreach (var element in Personalizations)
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
