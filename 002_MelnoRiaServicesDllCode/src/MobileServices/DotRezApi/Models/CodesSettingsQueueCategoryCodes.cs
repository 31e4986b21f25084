namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Wrapper whose JSON key "*" maps to a nullable integer.
    /// </summary>
    public class CodesSettingsQueueCategoryCodes
    {
        /// <summary>
        /// Initializes a new instance of the CodesSettingsQueueCategoryCodes class.
        /// </summary>
        public CodesSettingsQueueCategoryCodes()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CodesSettingsQueueCategoryCodes class.
        /// </summary>
        public CodesSettingsQueueCategoryCodes(int? asterisk = default(int?))
        {
            // Null is kept distinct from zero.
            this.Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public int? Asterisk { get; set; }
    }
}
