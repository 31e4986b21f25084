using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// ThreeDSecurePaymentMethodRequestPaymentFields
    /// </summary>
    public class ThreeDSecurePaymentMethodRequestPaymentFields
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ThreeDSecurePaymentMethodRequestPaymentFields class.
        /// </summary>
        public ThreeDSecurePaymentMethodRequestPaymentFields()
        {
        }
        /// <summary>
        /// Initializes a new instance of the
        /// ThreeDSecurePaymentMethodRequestPaymentFields class.
        /// </summary>
        public ThreeDSecurePaymentMethodRequestPaymentFields(string asterisk = default(string))
        {
            // The single value is stored as given; a null or omitted argument leaves the property
            // null.
            Asterisk = asterisk;
        }

        /// <summary>
        /// The JSON key is a literal asterisk, so this property carries whatever the payment method
        /// sends under that wildcard name.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public string Asterisk { get; set; }

    }
}
