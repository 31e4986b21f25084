namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class PaymentRequestPaymentFields
    {
        /// <summary>
        /// Initializes a new instance of the PaymentRequestPaymentFields class.
        /// </summary>
        public PaymentRequestPaymentFields()
        {
            // Asterisk stays null; this class has no Validate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRequestPaymentFields class.
        /// </summary>
        public PaymentRequestPaymentFields(string asterisk = default(string))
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
        /// Initializes a new instance of the PaymentRequestPaymentFields class.
        /// </summary>
        partial void CustomInit();
    }
}
