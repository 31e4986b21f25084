namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingAddonsPaymentsGetOKResponse
    {
        public ApiNskV1BookingAddonsPaymentsGetOKResponse() { }

        /// <summary>
        /// The whole payload sits under the literal JSON key "*" and is null when that key is
        /// absent.
        /// </summary>
        public ApiNskV1BookingAddonsPaymentsGetOKResponse(AddOnAllowedPayments asterisk = default(AddOnAllowedPayments))
        {
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the Asterisk value.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public AddOnAllowedPayments Asterisk { get; set; }

    }
}
