using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Sell parameters for Properties
    /// </summary>
    public class SellHotelRequestParameters
    {
        /// <summary>
        /// Initializes a new instance of the SellHotelRequestParameters
        /// class.
        /// </summary>
        public SellHotelRequestParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SellHotelRequestParameters
        /// class.
        /// </summary>
        public SellHotelRequestParameters(string asterisk = default(string))
        {
            // The JSON name "*" is not a valid C# identifier, so the property is called Asterisk.
            // A single string value is serialized under the key "*".
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
