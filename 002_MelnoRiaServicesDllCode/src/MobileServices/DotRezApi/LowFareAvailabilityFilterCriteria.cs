namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi
{
    using System.Collections.Generic;
    using System.Collections;
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;

    /// <summary>
    /// The filter criteria for a low fare availability search.
    /// </summary>
    public partial class LowFareAvailabilityFilterCriteria
    {
        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityFilterCriteria class.
        /// </summary>
        public LowFareAvailabilityFilterCriteria()
        {
            // All filters are optional. This class has no Validate method, so nothing is bounded.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LowFareAvailabilityFilterCriteria class.
        /// </summary>
        public LowFareAvailabilityFilterCriteria(bool? groupByDate = default(bool?), string flightFilter = default(string), string loyalty = default(string), System.Collections.Generic.IList<string> bookingClasses = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> productClasses = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> fareTypes = default(System.Collections.Generic.IList<string>))
        {
            // Lists are stored by reference and may be null.
            GroupByDate = groupByDate;
            FlightFilter = flightFilter;
            Loyalty = loyalty;
            BookingClasses = bookingClasses;
            ProductClasses = productClasses;
            FareTypes = fareTypes;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();


        /// <summary>
        /// Get or set filters the results to only include fares with lowest price on any
        /// given day.
        /// </summary>
        [JsonProperty(PropertyName = "groupByDate")]
        public bool? GroupByDate { get; set; }

        /// <summary>
        /// Free-form string. Nothing here restricts its values.
        /// </summary>
        [JsonProperty(PropertyName = "flightFilter")]
        public string FlightFilter { get; set; }

        /// <summary>
        /// Free-form loyalty value, serialized as given.
        /// </summary>
        [JsonProperty(PropertyName = "loyalty")]
        public string Loyalty { get; set; }

        /// <summary>
        /// May be null or empty. It is not checked.
        /// </summary>
        [JsonProperty(PropertyName = "bookingClasses")]
        public System.Collections.Generic.IList<string> BookingClasses { get; set; }

        /// <summary>
        /// May be null or empty. It is not checked.
        /// </summary>
        [JsonProperty(PropertyName = "productClasses")]
        public System.Collections.Generic.IList<string> ProductClasses { get; set; }

        /// <summary>
        /// May be null or empty. It is not checked.
        /// </summary>
        [JsonProperty(PropertyName = "fareTypes")]
        public System.Collections.Generic.IList<string> FareTypes { get; set; }
    }
}
