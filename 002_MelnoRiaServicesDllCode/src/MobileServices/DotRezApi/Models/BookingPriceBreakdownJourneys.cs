namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class BookingPriceBreakdownJourneys
    {
        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdownJourneys class.
        /// </summary>
        public BookingPriceBreakdownJourneys()
        {
            InitializePoco();
        }

        /// <summary>
        /// Initializes a new instance of the BookingPriceBreakdownJourneys class.
        /// </summary>
        public BookingPriceBreakdownJourneys(JourneyPriceBreakdown asterisk = default(JourneyPriceBreakdown))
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
        /// JourneyPriceBreakdown; there is no Validate method here.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public JourneyPriceBreakdown Asterisk { get; set; }
    }
}
