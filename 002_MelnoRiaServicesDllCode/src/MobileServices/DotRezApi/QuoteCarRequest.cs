/*
 * Describes a request to quote a car product, identified by a catalog key and a product key, with
 * optional personalizations and a culture code, and checks it on demand. Validate requires both
 * keys to be non-null and then calls Validate on each non-null SelectedPersonalization, which in
 * turn requires its PersonalizationKey and ParameterKey. CultureCode is not checked.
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
    /// Request to quote a car.
    /// </summary>
    public class QuoteCarRequest
    {
        /// <summary>
        /// Initializes a new instance of the QuoteCarRequest class.
        /// </summary>
        public QuoteCarRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the QuoteCarRequest class.
        /// </summary>
        public QuoteCarRequest(string catalogKey, string productKey, IList<SelectedPersonalization> personalizations = default(IList<SelectedPersonalization>), string cultureCode = default(string))
        {
            // Values are stored without checks; the personalization list is kept by reference, not
            // copied.
            CatalogKey = catalogKey;
            ProductKey = productKey;
            Personalizations = personalizations;
            CultureCode = cultureCode;
        }

        /// <summary>
        /// Only null is rejected for the keys, so an empty string passes Validate.
        /// </summary>
        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "personalizations")]
        public IList<SelectedPersonalization> Personalizations { get; set; }

        /// <summary>
        /// CultureCode is optional and never examined by Validate.
        /// </summary>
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
            // CatalogKey is tested before ProductKey, so when both are missing the exception names
            // CatalogKey.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            // A null list or null entries are skipped; the first entry missing a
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
