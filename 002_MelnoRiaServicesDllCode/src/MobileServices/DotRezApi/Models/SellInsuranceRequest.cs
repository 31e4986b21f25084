namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Request for selling insurance. All three keys are required, while CultureCode is optional.
    /// </summary>
    public class SellInsuranceRequest
    {
        /// <summary>
        /// Initializes a new instance of the SellInsuranceRequest class.
        /// </summary>
        public SellInsuranceRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellInsuranceRequest class.
        /// </summary>
        /// <param name="catalogKey">Must be the &lt;CatalogKey&gt;(C,,api-put-ancillary,C,be5d9a29d38842edaea3255c5fe21904,,33,CatalogKey),ancillary
        /// offer key&lt;/CatalogKey&gt; for an insurance product as returned from
        /// SSRAvailability</param>
        /// <param name="productKey">Must be the &lt;ProductKey&gt;(C,,api-put-ancillary,C,abb77d0b0b054995b90bf85abe25f58b,,31,ProductKey),product
        /// key&lt;/ProductKey&gt; for an insurance product as  returned from SSRAvailability</param>
        /// <param name="primaryPassengerKey">Must be a valid &lt;PassengerKey&gt;(C,,api-put-ancillary,C,0cfd905473c2415392a5197ea90bfc6f,,13,PassengerKey),passenger
        /// key&lt;/PassengerKey&gt; which has already been sold on the booking</param>
        /// <param name="cultureCode">@CultureCode Type:  CultureCode MaxLength:  17</param>
        public SellInsuranceRequest(string catalogKey, string productKey, string primaryPassengerKey, string cultureCode = default(string))
        {
            // Nothing is checked at construction time, so null keys are caught only by Validate.
            CatalogKey = catalogKey;
            ProductKey = productKey;
            PrimaryPassengerKey = primaryPassengerKey;
            CultureCode = cultureCode;
        }

        [JsonProperty(PropertyName = "catalogKey")]
        public string CatalogKey { get; set; }

        [JsonProperty(PropertyName = "productKey")]
        public string ProductKey { get; set; }

        [JsonProperty(PropertyName = "primaryPassengerKey")]
        public string PrimaryPassengerKey { get; set; }

        /// <summary>
        /// The documented 17-character limit for CultureCode is not checked in Validate here.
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
            // The checks run in the order CatalogKey, ProductKey, PrimaryPassengerKey. Only the
            // first missing key is reported, and an empty string counts as present.
            if (CatalogKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "CatalogKey");
            }
            if (ProductKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ProductKey");
            }
            if (PrimaryPassengerKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PrimaryPassengerKey");
            }
        }
    }
}
