namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Represents a booking's hold.
    /// </summary>
    public partial class BookingHold
    {
        /// <summary>
        /// Initializes a new instance of the BookingHold class.
        /// </summary>
        public BookingHold()
        {
            // Expiration stays null when no value is given.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BookingHold class.
        /// </summary>
        public BookingHold(DateTime? expiration = default(DateTime?))
        {
            // The expiration is stored as passed, with no check that it lies in the future. This
            // class has no Validate method.
            Expiration = expiration;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the system time where the hold expires.
        /// </summary>
        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }

    }
}
