namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Placeholder object whose single string property maps to the JSON key "*".
    /// </summary>
    public class SingleSsrByKeyRequestOptimizationInputParameters
    {
        /// <summary>
        /// Initializes a new instance of the SingleSsrByKeyRequestOptimizationInputParameters class.
        /// </summary>
        public SingleSsrByKeyRequestOptimizationInputParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SingleSsrByKeyRequestOptimizationInputParameters class.
        /// </summary>
        public SingleSsrByKeyRequestOptimizationInputParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// The literal "*" key is the wire name, and the value may be null.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
