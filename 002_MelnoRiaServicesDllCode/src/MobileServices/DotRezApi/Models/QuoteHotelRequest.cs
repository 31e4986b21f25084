namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A representation of quote hotel request; for example, the number of
    /// guest per night criteria.
    /// </summary>
    public partial class QuoteHotelRequest
    {
        /// <summary>
        /// Initializes a new instance of the QuoteHotelRequest class.
        /// </summary>
        public QuoteHotelRequest()
        {
          // Quantity is a non-nullable int, so an instance built this way sends quantity as 0
          // unless it is set afterwards.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the QuoteHotelRequest class.
        /// </summary>
        /// <param name="personalizations">Respective personalization data
        /// points back to the product data point.</param>
        /// <param name="cultureCode">Culture for which the params passed in the
        /// request will be localized.</param>
        public QuoteHotelRequest(int quantity, string catalogKey, string productKey, IList<SelectedPersonalization> personalizations = null, string cultureCode = null)
        {
            // The required keys are taken as plain parameters but not checked here; passing null
            // only fails once Validate is called.
            Quantity = quantity;
            CatalogKey = catalogKey;
            ProductKey = productKey;
            Personalizations = personalizations;
            CultureCode = cultureCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the quantity of guests per room, the quantity of rooms
        /// per hotel.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
        /// <summary>
        /// Gets or sets unique client key that identifies the order catalog.
        /// </summary>
        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        /// <summary>
        /// Gets or sets unique cleint key that identifies a product
        /// </summary>
        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        /// <summary>
        /// Gets or sets respective personalization data points back to the
        /// product data point.
        /// </summary>
        [JsonProperty(PropertyName = "personalizations")]
        public IList<SelectedPersonalization> Personalizations { get; set; }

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
            // CatalogKey is checked before ProductKey, so when both are null the exception names
            // CatalogKey only.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // Quantity has no range check; zero or a negative number passes validation and is sent
            // as given.
            if (Personalizations != null)
            {
                // Null entries inside Personalizations are skipped rather than rejected.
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
