namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public partial class PaymentRefundRequestPaymentFields
    {
        /// <summary>
        /// Initializes a new instance of the PaymentRefundRequestPaymentFields
        /// class.
        /// </summary>
        public PaymentRefundRequestPaymentFields()
        {
            // Asterisk stays null; with no Validate here, nothing is enforced on it.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentRefundRequestPaymentFields
        /// class.
        /// </summary>
        public PaymentRefundRequestPaymentFields(string asterisk = default(string))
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
        /// Initializes a new instance of the PaymentRefundRequestPaymentFields
        /// class.
        /// </summary>
        partial void CustomInit();
    }
}
