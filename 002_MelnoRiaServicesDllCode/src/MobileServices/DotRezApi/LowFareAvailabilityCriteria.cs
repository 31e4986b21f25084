namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// A bulk list of supported route/date combinations.
    /// </summary>
    public partial class LowFareAvailabilityCriteria
    {
        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityCriteria class.
        /// </summary>
        public LowFareAvailabilityCriteria()
        {
            // Leaves both station lists null, so Validate fails until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityCriteria class.
        /// </summary>
        public LowFareAvailabilityCriteria(System.Collections.Generic.IList<string> destinationStationCodes, System.Collections.Generic.IList<string> originStationCodes, System.DateTime beginDate, System.DateTime? endDate = default(System.DateTime?))
        {
            // The lists are stored by reference, so later changes to the caller's lists show up
            // here.
            DestinationStationCodes = destinationStationCodes;
            OriginStationCodes = originStationCodes;
            BeginDate = beginDate;
            // A null EndDate is allowed and means no return date was given.
            EndDate = endDate;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set the destination station codes.
        /// </summary>
        [JsonProperty(PropertyName = "destinationStationCodes")]
        public System.Collections.Generic.IList<string> DestinationStationCodes { get; set; }

        /// <summary>
        /// Get or set the origin station codes.
        /// </summary>
        [JsonProperty(PropertyName = "originStationCodes")]
        public System.Collections.Generic.IList<string> OriginStationCodes { get; set; }

        /// <summary>
        /// Get or set the begin service date. Departure date.
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Get or set the end service date. Return date.
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected. Empty lists and station code lengths are not checked here.
            if (DestinationStationCodes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DestinationStationCodes");
            }
            if (OriginStationCodes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OriginStationCodes");
            }
        }
    }
}
