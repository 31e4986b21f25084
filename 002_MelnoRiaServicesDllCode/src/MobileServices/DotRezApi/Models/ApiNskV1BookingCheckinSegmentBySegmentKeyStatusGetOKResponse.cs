namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the OK response.
    /// </summary>
    public partial class ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetOKResponse
    {
        public ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetOKResponse() { }

        /// <summary>
        /// The list maps only the literal "*" key; if it is absent the property stays null, not an
        /// empty list.
        /// </summary>
        public ApiNskV1BookingCheckinSegmentBySegmentKeyStatusGetOKResponse(IList<CheckinPassengerLiftStatus> asterisk = default(IList<CheckinPassengerLiftStatus>))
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
        public IList<CheckinPassengerLiftStatus> Asterisk { get; set; }

    }
}
