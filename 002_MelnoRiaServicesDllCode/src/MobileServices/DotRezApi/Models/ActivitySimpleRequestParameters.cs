namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the ActivitySimpleRequestParameters class
    /// </summary>
    public partial class ActivitySimpleRequestParameters
    {
        public ActivitySimpleRequestParameters() { }

        /// <summary>
        /// This type carries a single value under the JSON key "*", which maps that one literal key
        /// and does not act as a wildcard for arbitrary keys.
        /// </summary>
        public ActivitySimpleRequestParameters(string asterisk = default(string))
        {
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Asterisk value.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }

    }
}
