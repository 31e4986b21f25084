namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Same shape as the fraud prevention wrapper: a nullable flag carried under the JSON key "*".
    /// </summary>
    public class CodesSettingsExternalPaymentValidationOverrides
    {
        /// <summary>
        /// Initializes a new instance of the
        /// CodesSettingsExternalPaymentValidationOverrides class.
        /// </summary>
        public CodesSettingsExternalPaymentValidationOverrides()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// CodesSettingsExternalPaymentValidationOverrides class.
        /// </summary>
        public CodesSettingsExternalPaymentValidationOverrides(bool? asterisk = default(bool?))
        {
            // Null and false are different values here, and both are passed through unchanged.
            this.Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public bool? Asterisk { get; set; }
    }
}
