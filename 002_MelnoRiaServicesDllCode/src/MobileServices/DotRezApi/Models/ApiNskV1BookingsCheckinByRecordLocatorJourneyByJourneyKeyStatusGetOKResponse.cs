using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetOKResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetOKResponse
        /// class.
        /// </summary>
        public ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetOKResponse()
        {
            // The parameterless constructor is what Newtonsoft.Json calls when it reads the
            // journey check-in status.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetOKResponse
        /// class.
        /// </summary>
        /// <param name="asterisk">A Booking's Checkin Status for
        /// One Journey</param>
        public ApiNskV1BookingsCheckinByRecordLocatorJourneyByJourneyKeyStatusGetOKResponse(System.Collections.Generic.IList<CheckinPassengerLiftStatus> asterisk = default(System.Collections.Generic.IList<CheckinPassengerLiftStatus>))
        {
            // The list is kept by reference, not copied, so later changes by the caller show
            // through this property.
            Asterisk = asterisk;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The per-passenger statuses arrive under the JSON key "*". This class has no Validate
        /// method, so the list entries are never checked here.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public System.Collections.Generic.IList<CheckinPassengerLiftStatus> Asterisk { get; set; }

    }
}
