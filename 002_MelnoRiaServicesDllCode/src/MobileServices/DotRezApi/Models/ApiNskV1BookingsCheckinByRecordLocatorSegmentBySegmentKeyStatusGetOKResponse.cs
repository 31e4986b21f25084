using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetOKResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetOKResponse
        /// class.
        /// </summary>
        public ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetOKResponse()
        {
            // The parameterless constructor is what Newtonsoft.Json calls when it reads the
            // segment check-in status.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetOKResponse
        /// class.
        /// </summary>
        /// <param name="asterisk">A Booking's Checkin Status for
        /// One Segment</param>
        public ApiNskV1BookingsCheckinByRecordLocatorSegmentBySegmentKeyStatusGetOKResponse(System.Collections.Generic.IList<CheckinPassengerLiftStatus> asterisk = default(System.Collections.Generic.IList<CheckinPassengerLiftStatus>))
        {
            // The list is kept by reference, not copied. Null and empty lists are both accepted.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The statuses arrive under the JSON key "*", the same shape as the journey status. No
        /// validation is defined for them.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public System.Collections.Generic.IList<CheckinPassengerLiftStatus> Asterisk { get; set; }

    }
}
