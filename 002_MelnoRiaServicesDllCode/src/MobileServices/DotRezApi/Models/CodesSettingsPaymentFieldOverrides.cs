namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Innermost level of the payment field overrides. A single string value is stored under the
    /// JSON key "*".
    /// </summary>
    public class CodesSettingsPaymentFieldOverrides
    {
        /// <summary>
        /// Initializes a new instance of the CodesSettingsPaymentFieldOverrides
        /// class.
        /// </summary>
        public CodesSettingsPaymentFieldOverrides()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CodesSettingsPaymentFieldOverrides
        /// class.
        /// </summary>
        public CodesSettingsPaymentFieldOverrides(string asterisk = default(string))
        {
            // The string is passed through as given. No length or format is checked.
            this.Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }
    }
}
