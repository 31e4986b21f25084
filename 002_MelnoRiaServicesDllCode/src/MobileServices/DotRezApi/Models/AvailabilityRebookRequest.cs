/*
 * Carries the body of an availability rebook search as a JSON-mapped object: callers fill Criteria
 * plus optional fare filters, a taxes-and-fees string, codes and a low-fare flag, then call
 * Validate before sending. Validate throws a Microsoft.Rest ValidationException when Criteria is
 * null. Otherwise it hands the check down to each non-null trip entry, the fare filters and the
 * codes.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class AvailabilityRebookRequest
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityRebookRequest class.
        /// </summary>
        public AvailabilityRebookRequest() { }
    
        /// <summary>
        /// Initializes a new instance of the AvailabilityRebookRequest class.
        /// </summary>
        public AvailabilityRebookRequest(System.Collections.Generic.IList<AvailabilityByTrip> criteria, AvailabilityFareCriteria fareFilters = default(AvailabilityFareCriteria), string taxesAndFees = default(string), AvailabilityCodeCriteria codes = default(AvailabilityCodeCriteria), bool? lowFareMode = default(bool?))
        {
            // Only criteria has no default, but the constructor stores whatever it gets, including
            // null; that null is rejected later by Validate, not here.
            Criteria = criteria;
            FareFilters = fareFilters;
            TaxesAndFees = taxesAndFees;
            Codes = codes;
            LowFareMode = lowFareMode;
        }
    
        [JsonProperty(PropertyName = "criteria")]
        public System.Collections.Generic.IList<AvailabilityByTrip> Criteria { get; set; }
        
        [JsonProperty(PropertyName = "fareFilters")]
        public AvailabilityFareCriteria FareFilters { get; set; }
        
        [JsonProperty(PropertyName = "taxesAndFees")]
        public string TaxesAndFees { get; set; }
        
        [JsonProperty(PropertyName = "codes")]
        public AvailabilityCodeCriteria Codes { get; set; }
        
        [JsonProperty(PropertyName = "lowFareMode")]
        public bool? LowFareMode { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Criteria is the single required member, so a null list fails at once. An empty list
            // passes, because the loop below then has nothing to check.
            if (Criteria == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Criteria");
            }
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
            // Optional parts are checked only when present, in the order criteria, fare filters,
            // codes, and the first nested failure stops the rest.
            if (FareFilters != null)
            {
                FareFilters.Validate();
            }
            if (Codes != null)
            {
                Codes.Validate();
            }
        }
    }
}
