using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApiNskV1BookingPaymentsAvailableGetOKResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPaymentsAvailableGetOKResponse class.
        /// </summary>
        public ApiNskV1BookingPaymentsAvailableGetOKResponse()
        {
            // CustomInit is the only hook that runs for the parameterless constructor, which
            // Newtonsoft.Json uses when deserializing.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPaymentsAvailableGetOKResponse class.
        /// </summary>
        /// <param name="asterisk">Available forms of payment to
        /// perform a payment for a booking</param>
        public ApiNskV1BookingPaymentsAvailableGetOKResponse(PaymentMethod asterisk = default(PaymentMethod))
        {
            // The payment method may be null. Validate treats that as acceptable rather than
            // throwing.
            Asterisk = asterisk;
            // CustomInit runs after assignment, so a default set there wins over the argument
            // passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Available forms of payment to perform a payment for a
        /// booking
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public PaymentMethod Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // An empty response carrying no payment method passes validation. Only a present
            // method has its rules applied.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
