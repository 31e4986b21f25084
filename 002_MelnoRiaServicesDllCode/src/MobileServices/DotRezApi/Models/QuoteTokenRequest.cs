namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A representation of the quote token request; for example, the product
    /// service catalog.
    /// </summary>
    public partial class QuoteTokenRequest
    {
        /// <summary>
        /// Initializes a new instance of the QuoteTokenRequest class.
        /// </summary>
        public QuoteTokenRequest()
        {
          // ProductKey starts null, so an instance made with this constructor fails Validate until
          // ProductKey is set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the QuoteTokenRequest class.
        /// </summary>
        /// <param name="items">A collection of catalog
        /// items.</param>
        /// <param name="cultureCode">Culture for which the params passed in the
        /// request will be localized.</param>
        public QuoteTokenRequest(string productKey, IList<QuoteTokenCatalogRequest> items = null, string cultureCode = null)
        {
            // Items is stored by reference; the same list object is later walked by Validate.
            Items = items;
            ProductKey = productKey;
            CultureCode = cultureCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets a collection of catalog items.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<QuoteTokenCatalogRequest> Items { get; set; }

        /// <summary>
        /// Gets or sets unique cleint key that identifies a product
        /// </summary>
        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        /// <summary>
        /// Gets or sets culture for which the params passed in the request
        /// will be localized.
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
            // ProductKey must be non-null, but an empty string is accepted.
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // A null or empty Items list passes; null entries in it are skipped, and each non-null
            // entry must have its own CatalogKey.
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
