namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Placeholder object whose single string property is written under the JSON key "*".
    /// </summary>
    public class SellCarRequestParameters
    {
        /// <summary>
        /// Initializes a new instance of the SellCarRequestParameters class.
        /// </summary>
        public SellCarRequestParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellCarRequestParameters class.
        /// </summary>
        public SellCarRequestParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// The JSON key is the literal "*", and the value may be null.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
