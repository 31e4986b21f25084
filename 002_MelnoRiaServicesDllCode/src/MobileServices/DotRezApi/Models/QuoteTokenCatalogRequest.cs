namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A representation of the quote token catalog request; for example, the
    /// number of quoted product catalog criteria.
    /// </summary>
    public partial class QuoteTokenCatalogRequest
    {
        /// <summary>
        /// Initializes a new instance of the QuoteTokenCatalogRequest class.
        /// </summary>
        public QuoteTokenCatalogRequest()
        {
          // This default constructor leaves CatalogKey null and Quantity at 0, which fails
          // Validate until CatalogKey is set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the QuoteTokenCatalogRequest class.
        /// </summary>
        public QuoteTokenCatalogRequest(string catalogKey, int quantity, IList<SelectedPersonalization> personalizations = null)
        {
            // Quantity is a plain int, so it is always serialized, including when it is 0.
            CatalogKey = catalogKey;
            Quantity = quantity;
            Personalizations = personalizations;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets unique client key that identifies the order catalog.
        /// </summary>
        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        /// <summary>
        /// Gets or sets quantity of quoted product orders with the same
        /// criteria.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets respective personalization data points back to the
        /// product data point.
        /// </summary>
        [JsonProperty(PropertyName = "personalizations")]
        public IList<SelectedPersonalization> Personalizations { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only CatalogKey is required; an empty string passes because only null is rejected.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            // Each non-null selected personalization is validated in list order and the first
            // failure stops the loop.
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
