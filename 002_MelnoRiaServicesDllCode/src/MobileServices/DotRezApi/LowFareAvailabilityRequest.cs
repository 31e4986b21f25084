namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System.Collections.Generic;
    using System.Collections;
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// Represents a complete request to be used when searching the flight
    /// availability.
    /// </summary>
    public partial class LowFareAvailabilityRequest
    {
        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityRequest class.
        /// </summary>
        public LowFareAvailabilityRequest()
        {
            // Leaves Passengers and Criteria null, so Validate fails until they are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityRequest class.
        /// </summary>
        public LowFareAvailabilityRequest(PassengerTypeCriteria passengers, System.Collections.Generic.IList<LowFareAvailabilityCriteria> criteria, bool? bypassCache = default(bool?), bool? getAllDetails = default(bool?), bool? includeTaxesAndFees = default(bool?), LowFareAvailabilityCodeCriteria codes = default(LowFareAvailabilityCodeCriteria), LowFareAvailabilityFilterCriteria filters = default(LowFareAvailabilityFilterCriteria))
        {
            // Assignment order does not matter. Every value is stored unchecked until Validate is
            // called.
            BypassCache = bypassCache;
            GetAllDetails = getAllDetails;
            IncludeTaxesAndFees = includeTaxesAndFees;
            Passengers = passengers;
            Codes = codes;
            Filters = filters;
            Criteria = criteria;
            // Runs last so partial defaults see the supplied values.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set bypasses cache and queries DotRez. Legacy property, use headers
        /// instead.
        /// </summary>
        [JsonProperty(PropertyName = "bypassCache")]
        public bool? BypassCache { get; set; }

        /// <summary>
        /// Get or set returns all property nodes on the response. Legacy property
        /// </summary>
        [JsonProperty(PropertyName = "getAllDetails")]
        public bool? GetAllDetails { get; set; }

        /// <summary>
        /// Get or set includes all fees and charges applied to the the availability search
        /// and quote. Legacy property
        /// </summary>
        [JsonProperty(PropertyName = "includeTaxesAndFees")]
        public bool? IncludeTaxesAndFees { get; set; }

        /// <summary>
        /// Required. Validate rejects null and then validates its contents.
        /// </summary>
        [JsonProperty(PropertyName = "passengers")]
        public PassengerTypeCriteria Passengers { get; set; }

        /// <summary>
        /// Optional. When present, it is checked for field lengths.
        /// </summary>
        [JsonProperty(PropertyName = "codes")]
        public LowFareAvailabilityCodeCriteria Codes { get; set; }

        /// <summary>
        /// Optional and never validated.
        /// </summary>
        [JsonProperty(PropertyName = "filters")]
        public LowFareAvailabilityFilterCriteria Filters { get; set; }

        /// <summary>
        /// Required, but an empty list passes. Null entries are skipped.
        /// </summary>
        [JsonProperty(PropertyName = "criteria")]
        public System.Collections.Generic.IList<LowFareAvailabilityCriteria> Criteria { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both required fields are checked before any nested validation runs.
            if (Passengers == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Passengers");
            }
            if (Criteria == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Criteria");
            }
            if (Passengers != null)
            {
                Passengers.Validate();
            }
            // Codes is validated only when present, so a null Codes is accepted.
            if (Codes != null)
            {
                Codes.Validate();
            }
            // Each criterion is validated in order. The first failure throws and the rest are not
            // checked.
            if (Criteria != null)
            {
                foreach (var element in Criteria)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
