namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Wrapper for a JSON object whose only member is named "*". A property name that is not a
    /// valid C# identifier is mapped to Asterisk through JsonProperty.
    /// </summary>
    public class CodesSettingsAllowedPaymentMethodsForFraudPrevention
    {
        /// <summary>
        /// Initializes a new instance of the
        /// CodesSettingsAllowedPaymentMethodsForFraudPrevention class.
        /// </summary>
        public CodesSettingsAllowedPaymentMethodsForFraudPrevention()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// CodesSettingsAllowedPaymentMethodsForFraudPrevention class.
        /// </summary>
        public CodesSettingsAllowedPaymentMethodsForFraudPrevention(bool? asterisk = default(bool?))
        {
            // Null means the "*" flag is not set. It does not mean false.
            this.Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public bool? Asterisk { get; set; }
    }
}
