namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Outer level of the payment field overrides, so the JSON nests as {"*": {"*": value}}.
    /// </summary>
    public class CodesSettingsPaymentFieldOverridesModel
    {
        /// <summary>
        /// Initializes a new instance of the CodesSettingsPaymentFieldOverridesModel
        /// class.
        /// </summary>
        public CodesSettingsPaymentFieldOverridesModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CodesSettingsPaymentFieldOverridesModel
        /// class.
        /// </summary>
        public CodesSettingsPaymentFieldOverridesModel(CodesSettingsPaymentFieldOverrides asterisk = default(CodesSettingsPaymentFieldOverrides))
        {
            // Stores the inner wrapper by reference. A null here drops the whole inner object.
            this.Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public CodesSettingsPaymentFieldOverrides Asterisk { get; set; }
    }
}
