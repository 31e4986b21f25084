using Newtonsoft.Json;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApiNskV1BookingPaymentsRefundsGetOKResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPaymentsRefundsGetOKResponse class.
        /// </summary>
        public ApiNskV1BookingPaymentsRefundsGetOKResponse()
        {
            // The parameterless constructor is the one Newtonsoft.Json uses when reading the
            // refund-options response.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingPaymentsRefundsGetOKResponse class.
        /// </summary>
        /// <param name="asterisk">Available forms of payment to
        /// perform a refund for a booking</param>
        public ApiNskV1BookingPaymentsRefundsGetOKResponse(PaymentMethod asterisk = default(PaymentMethod))
        {
            // The refund payment method is stored as given, and null is allowed.
            Asterisk = asterisk;
            // CustomInit runs after assignment, so any default it sets overrides the constructor
            // argument.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Available forms of payment to perform a refund for a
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
            // A null refund method passes. A present one is checked with the same PaymentMethod
            // rules used for the available-payments response.
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
