namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// PaymentDetailsFields
    /// </summary>
    public class PaymentDetailsFields
    {
        /// <summary>
        /// Initializes a new instance of the Models.PaymentDetailsFields class.
        /// </summary>
        public PaymentDetailsFields() { }

        /// <summary>
        /// Initializes a new instance of the Models.PaymentDetailsFields class.
        /// </summary>
        /// <param name="asterisk">Asterisk</param>
        public PaymentDetailsFields(string asterisk = default(string))
        {
            // The value is serialized under the JSON name "*", not "asterisk". Renaming the
            // property keeps that wire name because of the JsonProperty attribute.
            Asterisk = asterisk;
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }

    }
}
