namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPriceBreakdownPassengers
    {
        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdownPassengers class.
        /// </summary>
        public BookingPriceBreakdownPassengers()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdownPassengers class.
        /// </summary>
        public BookingPriceBreakdownPassengers(PassengerPriceBreakdown asterisk = default(PassengerPriceBreakdown))
        {
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Initializes the POCO.
        /// </summary>
        partial void InitializePoco();

        /// <summary>
        /// The JSON key is the literal "*", which maps a single entry of that name to a
        /// PassengerPriceBreakdown; there is no Validate method here.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public PassengerPriceBreakdown Asterisk { get; set; }
    }
}
