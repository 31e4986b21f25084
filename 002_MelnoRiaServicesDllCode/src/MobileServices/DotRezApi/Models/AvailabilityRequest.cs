/*
 * Models the JSON body of a full availability search, pairing passenger type criteria with a list
 * of per-trip criteria plus optional codes, fare filters and a taxes-and-fees string. Validate
 * first requires both Passengers and Criteria to be non-null, throwing a ValidationException that
 * names the missing one. It then runs Validate on the passengers object, each non-null trip entry,
 * the codes and the fare filters, in that order.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class AvailabilityRequest
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityRequest class.
        /// </summary>
        public AvailabilityRequest() { }
    
        /// <summary>
        /// Initializes a new instance of the AvailabilityRequest class.
        /// </summary>
        public AvailabilityRequest(PassengerTypeCriteria passengers, System.Collections.Generic.IList<AvailabilityByTrip> criteria, AvailabilityCodeCriteria codes = default(AvailabilityCodeCriteria), AvailabilityFareCriteria fareFilters = default(AvailabilityFareCriteria), string taxesAndFees = default(string))
        {
            // The constructor assigns without checks, so a request built with null passengers or
            // criteria fails only when Validate is called.
            Passengers = passengers;
            Criteria = criteria;
            Codes = codes;
            FareFilters = fareFilters;
            TaxesAndFees = taxesAndFees;
        }
    
        [JsonProperty(PropertyName = "passengers")]
        public PassengerTypeCriteria Passengers { get; set; }
        
        [JsonProperty(PropertyName = "criteria")]
        public System.Collections.Generic.IList<AvailabilityByTrip> Criteria { get; set; }
        
        [JsonProperty(PropertyName = "codes")]
        public AvailabilityCodeCriteria Codes { get; set; }
        
        [JsonProperty(PropertyName = "fareFilters")]
        public AvailabilityFareCriteria FareFilters { get; set; }
        
        [JsonProperty(PropertyName = "taxesAndFees")]
        public string TaxesAndFees { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Passengers is checked before Criteria, so when both are null the exception names
            // Passengers.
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
            if (Criteria != null)
            {
                foreach (var element in Criteria)
                {
                    // Null entries inside Criteria are skipped rather than rejected; a list like
                    // [trip, null] passes if the one real trip validates.
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            if (Codes != null)
            {
                Codes.Validate();
            }
            if (FareFilters != null)
            {
                FareFilters.Validate();
            }
        }
    }
}
