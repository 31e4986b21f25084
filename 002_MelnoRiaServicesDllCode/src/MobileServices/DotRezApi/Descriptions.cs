using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    /// <summary>
    /// Descriptive text
    /// </summary>
    public class Descriptions
    {
        /// <summary>
        /// Initializes a new instance of the Descriptions class.
        /// </summary>
        public Descriptions()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Descriptions class.
        /// </summary>
        public Descriptions(string shortProperty = default(string), string longProperty = default(string), string formatType = default(string))
        {
            // This class has no Validate method, so none of these strings is checked for length or
            // null before sending.
            ShortProperty = shortProperty;
            LongProperty = longProperty;
            FormatType = formatType;
        }

        /// <summary>
        /// The wire names "short" and "long" are C# keywords, so the properties carry a Property
        /// suffix instead.
        /// </summary>
        [JsonProperty(PropertyName = "short")]
        public string ShortProperty { get; set; }

        [JsonProperty(PropertyName = "long")]
        public string LongProperty { get; set; }

        /// <summary>
        /// Standard HTML 4.0 Format
        /// </summary>
        [JsonProperty(PropertyName = "formatType")]
        public string FormatType { get; set; }
    }
}
