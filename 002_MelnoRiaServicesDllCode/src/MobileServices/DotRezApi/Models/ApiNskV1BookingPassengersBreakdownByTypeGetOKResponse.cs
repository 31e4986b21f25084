namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingPassengersBreakdownByTypeGetOKResponse
    {
        public ApiNskV1BookingPassengersBreakdownByTypeGetOKResponse() { }

        /// <summary>
        /// The breakdown is read from the literal "*" key, and this type has no Validate method.
        /// </summary>
        public ApiNskV1BookingPassengersBreakdownByTypeGetOKResponse(PassengerTypePriceBreakdown asterisk = default(PassengerTypePriceBreakdown))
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
        public PassengerTypePriceBreakdown Asterisk { get; set; }

    }
}
