/*
 * Describes a request to sell a hotel product: a quantity, a catalog key and a product key, plus
 * optional sell parameters, personalizations and a culture code. Validate applies the same checks
 * as QuoteCarRequest: both keys must be non-null, and each non-null SelectedPersonalization runs
 * its own Validate. Quantity, Parameters and CultureCode are not checked by Validate.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Sell a hotel.
    /// </summary>
    public class SellHotelRequest
    {
        /// <summary>
        /// Initializes a new instance of the SellHotelRequest class.
        /// </summary>
        public SellHotelRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellHotelRequest class.
        /// </summary>
        public SellHotelRequest(int quantity, string catalogKey, string productKey, SellHotelRequestParameters parameters = default(SellHotelRequestParameters), IList<SelectedPersonalization> personalizations = default(IList<SelectedPersonalization>), string cultureCode = default(string))
        {
            // Fields are assigned in a different order from the parameter list; since each is a
            // plain store the order has no effect.
            Parameters = parameters;
            Quantity = quantity;
            CatalogKey = catalogKey;
            ProductKey = productKey;
            Personalizations = personalizations;
            CultureCode = cultureCode;
        }

        /// <summary>
        /// Parameters holds a single string under the JSON key "*" and is not checked by Validate.
        /// </summary>
        [JsonProperty(PropertyName = "parameters")]
        public SellHotelRequestParameters Parameters { get; set; }

        /// <summary>
        /// Quantity is a non-nullable int that stays 0 when the JSON omits it; Validate sets no
        /// bound on it.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "personalizations")]
        public IList<SelectedPersonalization> Personalizations { get; set; }

        [JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // CatalogKey is checked before ProductKey, so a request missing both reports
            // CatalogKey; empty strings pass because only null is rejected.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // Null lists and null entries are skipped; the first personalization missing
            // PersonalizationKey or ParameterKey throws and stops the loop.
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
