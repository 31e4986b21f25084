namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Request body for selling a car product. CatalogKey and ProductKey are required, and
    /// everything else may be left null.
    /// </summary>
    public class SellCarRequest
    {
        /// <summary>
        /// Initializes a new instance of the SellCarRequest class.
        /// </summary>
        public SellCarRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellCarRequest class.
        /// </summary>
        /// <param name="catalogKey">REQUIRED. Must  be a valid &lt;CatalogKey&gt;(C,,api-put-ancillary,C,d4a4f1a0c76349208ebd090b4ab957f7,,1,CatalogKey),ancillary
        /// offer key&lt;/CatalogKey&gt; returned in one of two objects - SSRAvailabilityResponse
        /// or SSROtherDetailsForMarketRetrieveResponse. Type:  SSR Type:  String  *
        /// REQUIRED. Must  be a valid &lt;CatalogKey&gt;(C,,api-put-ancillary,C,d4a4f1a0c76349208ebd090b4ab957f7,,2,CatalogKey),ancillary
        /// offer key&lt;/CatalogKey&gt; returned in one of two objects - SSRAvailabilityResponse
        /// or SSROtherDetailsForMarketRetrieveResponse.
        /// &lt;OfferCode&gt;(C,,api-put-ancillary,C,38a4047e56fa4aac937b54c8c7ddb227,,2,OfferCode),ancillary
        /// offer code&lt;/OfferCode&gt; is also acceptable, but &lt;OfferCode&gt;(C,,api-put-ancillary,C,38a4047e56fa4aac937b54c8c7ddb227,,3,OfferCode),code&lt;/OfferCode&gt;
        /// of asterisk and spaces are required as-is. Type:  @Catalog Type:  CatalogKey</param>
        /// <param name="productKey">REQUIRED. Must  be a valid &lt;ProductKey&gt;(C,,api-put-ancillary,C,4dad025e84f64318abbaf530f0312398,,3,ProductKey),product
        /// key&lt;/ProductKey&gt; returned in one of two objects - SSRAvailabilityResponse
        /// or SSROtherDetailsForMarketRetrieveResponse.
        /// @Product Type:  ProductKey</param>
        /// <param name="parameters">@empty Type:  Object</param>
        /// <param name="personalizations">Any personalizations for the ancillary offer must  be passed in this section
        /// See ConfigureAncillaryOfferOptions and GetPersonalizations methods for details. Type:
        /// Array</param>
        /// <param name="cultureCode">@CultureCode Type:  CultureCode MaxLength:  17</param>
        public SellCarRequest(string catalogKey, string productKey, SellCarRequestParameters parameters = default(SellCarRequestParameters), System.Collections.Generic.IList<SelectedPersonalization> personalizations = default(System.Collections.Generic.IList<SelectedPersonalization>), string cultureCode = default(string))
        {
            // The constructor accepts null keys without checking them. Call Validate before
            // sending to catch a missing CatalogKey or ProductKey.
            Parameters = parameters;
            CatalogKey = catalogKey;
            ProductKey = productKey;
            Personalizations = personalizations;
            CultureCode = cultureCode;
        }

        [JsonProperty(PropertyName = "parameters")]
        public SellCarRequestParameters Parameters { get; set; }

        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "personalizations")]
        public System.Collections.Generic.IList<SelectedPersonalization> Personalizations { get; set; }

        /// <summary>
        /// The constructor documents a 17-character limit, but Validate here does not enforce it.
        /// </summary>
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
            // CatalogKey is checked first, so when both keys are missing the exception names
            // CatalogKey.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // Personalizations are optional. When the list is present, each non-null entry
            // validates itself and null entries are skipped.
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
