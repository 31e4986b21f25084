namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class PaymentMethodPaymentMethodFields
    {
        /// <summary>
        /// Initializes a new instance of the PaymentMethodPaymentMethodFields
        /// class.
        /// </summary>
        public PaymentMethodPaymentMethodFields()
        {
            // Asterisk stays null here, which Validate accepts.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodPaymentMethodFields
        /// class.
        /// </summary>
        public PaymentMethodPaymentMethodFields(PaymentMethodField asterisk = default(PaymentMethodField))
        {
            // CustomInit runs after Asterisk is assigned.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// Gets or sets paymentMethodField
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public PaymentMethodField Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing entry passes. A present one must satisfy every PaymentMethodField rule,
            // including its required codes and name.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }

        /// <summary>
        /// Initializes a new instance of the PaymentMethodPaymentMethodFields
        /// class.
        /// </summary>
        partial void CustomInit();
    }
}
