namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Placeholder object whose single string property maps to the JSON key "*".
    /// </summary>
    public class SsrByKeysRequestOptimizationInputParameters
    {
        /// <summary>
        /// Initializes a new instance of the SsrByKeysRequestOptimizationInputParameters class.
        /// </summary>
        public SsrByKeysRequestOptimizationInputParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SsrByKeysRequestOptimizationInputParameters class.
        /// </summary>
        public SsrByKeysRequestOptimizationInputParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// The literal "*" key is the wire name and must not be renamed.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
