namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingPassengersBreakdownGetOKResponse
    {
        public ApiNskV1BookingPassengersBreakdownGetOKResponse() { }

        /// <summary>
        /// The per-passenger breakdown maps the literal "*" key and stays null when that key is
        /// absent.
        /// </summary>
        public ApiNskV1BookingPassengersBreakdownGetOKResponse(PassengerPriceBreakdown asterisk = default(PassengerPriceBreakdown))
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
        public PassengerPriceBreakdown Asterisk { get; set; }

    }
}
