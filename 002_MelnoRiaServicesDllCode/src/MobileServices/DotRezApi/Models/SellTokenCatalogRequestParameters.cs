namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Placeholder object whose single string property maps to the JSON key "*".
    /// </summary>
    public class SellTokenCatalogRequestParameters
    {
        /// <summary>
        /// Initializes a new instance of the SellTokenCatalogRequestParameters class.
        /// </summary>
        public SellTokenCatalogRequestParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellTokenCatalogRequestParameters class.
        /// </summary>
        public SellTokenCatalogRequestParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// The literal "*" key is the wire name and must stay as it is.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
