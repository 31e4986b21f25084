using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityFilterCriteria
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityFilterCriteria
        /// class.
        /// </summary>
        public AvailabilityFilterCriteria()
        {
            // The parameterless constructor leaves every filter unset. No validation exists for
            // this type.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityFilterCriteria
        /// class.
        /// </summary>
        /// <param name="includeAllotments">Gets or sets whether
        /// to include allotments only, in the
        /// results</param>
        /// <param name="filter">Gets or sets the availability
        /// filter</param>
        /// <param name="sortKeys">Gets or sets Sort results by a
        /// key///  Valid values are MinFare, MaxFare,
        /// DepartureDateTime, ArrivalDateTime, JourneyDuration,
        /// NumberOfStops</param>
        /// <param name="productClasses">Gets or sets Flight
        /// product classes.  Valid values are First, Business,
        /// ConnectingSaver, DomesticSaver, FFPSaver, Coach,
        /// FirstSaver, Saver, BusinessSaver, Business, Flex,
        /// WaitlistInternal, CoachInternal, PremiumFlex</param>
        /// <param name="travelClasses">Gets or sets Flight travel
        /// classes.  Valid values are Economy, ExtraSeat,
        /// Business, First</param>
        public AvailabilityFilterCriteria(bool? includeAllotments = default(bool?), string filter = default(string), System.Collections.Generic.IList<string> sortKeys = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> productClasses = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> travelClasses = default(System.Collections.Generic.IList<string>))
        {
            // IncludeAllotments is nullable, so unset is distinct from false.
            IncludeAllotments = includeAllotments;
            Filter = filter;
            // The lists are kept by reference, not copied. The values listed in the summaries are
            // not checked here.
            SortKeys = sortKeys;
            ProductClasses = productClasses;
            TravelClasses = travelClasses;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets whether to include allotments only, in the
        /// results
        /// </summary>
        [JsonProperty(PropertyName = "includeAllotments")]
        public bool? IncludeAllotments { get; set; }

        /// <summary>
        /// Gets or sets the availability filter
        /// </summary>
        [JsonProperty(PropertyName = "filter")]
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets Sort results by a key///  Valid values are
        /// MinFare, MaxFare, DepartureDateTime, ArrivalDateTime,
        /// JourneyDuration, NumberOfStops
        /// </summary>
        [JsonProperty(PropertyName = "sortKeys")]
        public System.Collections.Generic.IList<string> SortKeys { get; set; }

        /// <summary>
        /// Gets or sets Flight product classes.  Valid values are
        /// First, Business, ConnectingSaver, DomesticSaver, FFPSaver,
        /// Coach, FirstSaver, Saver, BusinessSaver, Business, Flex,
        /// WaitlistInternal, CoachInternal, PremiumFlex
        /// </summary>
        [JsonProperty(PropertyName = "productClasses")]
        public System.Collections.Generic.IList<string> ProductClasses { get; set; }

        /// <summary>
        /// Gets or sets Flight travel classes.  Valid values are
        /// Economy, ExtraSeat, Business, First
        /// </summary>
        [JsonProperty(PropertyName = "travelClasses")]
        public System.Collections.Generic.IList<string> TravelClasses { get; set; }

    }
}
