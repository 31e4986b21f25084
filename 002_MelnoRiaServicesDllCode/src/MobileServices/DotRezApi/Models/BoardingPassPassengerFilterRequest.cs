namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the boarding pass passengers filter request.
    /// </summary>
    public partial class BoardingPassPassengerFilterRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassPassengerFilterRequest class.
        /// </summary>
        public BoardingPassPassengerFilterRequest()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BoardingPassPassengerFilterRequest class.
        /// </summary>
        public BoardingPassPassengerFilterRequest(IList<string> passengerKeys = default(IList<string>))
        {
            // The list is stored by reference, so changes the caller makes to it later show up in
            // the request. This class has no Validate method, so a null or empty key list is never
            // rejected on the client.
            PassengerKeys = passengerKeys;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the passenger keys.
        /// </summary>
        [JsonProperty(PropertyName = "passengerKeys")]
        public IList<string> PassengerKeys { get; set; }

    }
}
