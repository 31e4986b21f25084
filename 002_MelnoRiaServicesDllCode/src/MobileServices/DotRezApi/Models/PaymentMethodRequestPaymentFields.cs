namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class PaymentMethodRequestPaymentFields
    {
        /// <summary>
        /// Initializes a new instance of the PaymentMethodRequestPaymentFields
        /// class.
        /// </summary>
        public PaymentMethodRequestPaymentFields()
        {
            // Asterisk stays null here; this class has no Validate, so any value, including null,
            // is sent as is.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodRequestPaymentFields
        /// class.
        /// </summary>
        public PaymentMethodRequestPaymentFields(string asterisk = default(string))
        {
            // CustomInit runs after Asterisk is assigned.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// Gets or sets asterisk
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodRequestPaymentFields
        /// class.
        /// </summary>
        partial void CustomInit();
    }
}
