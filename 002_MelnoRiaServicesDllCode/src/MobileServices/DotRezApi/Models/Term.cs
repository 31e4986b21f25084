namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// Description of a group or individual SSRs
    /// </summary>
    public class Term
    {
        /// <summary>
        /// Initializes a new instance of the Term class.
        /// </summary>
        public Term()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Term class.
        /// </summary>
        public Term(string code = default(string), string description = default(string), string terms = default(string))
        {
            // Term has no Validate method. Every field is optional and is sent as given.
            Code = code;
            Description = description;
            Terms = terms;
        }

        /// <summary>
        /// Gets or sets identification code for SSR
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets short description of SSR, code can be used to identify
        /// SSR in MakeReservation. SSR might be associated with Passenger,
        /// Service Bundle, Fee Cost, ReservationResponse,
        /// ModifyOrSellFeeRequest and Bookings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets SSR text to be presented. Typically it is for display
        /// purposes only.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "terms")]
        public string Terms { get; set; }
    }
}
