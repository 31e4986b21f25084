using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityMoveFilterCriteria
    {
        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityMoveFilterCriteria class.
        /// </summary>
        public AvailabilityMoveFilterCriteria()
        {
            // The parameterless constructor leaves both fields null. There is no validation for
            // this type.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityMoveFilterCriteria class.
        /// </summary>
        /// <param name="filter">Gets or sets the availability
        /// filter</param>
        /// <param name="sortKeys">Gets or sets Sort results by a
        /// key///  Valid values are MinFare, MaxFare,
        /// DepartureDateTime, ArrivalDateTime, JourneyDuration,
        /// NumberOfStops, NumberOfConnections,
        /// FlightNumber</param>
        public AvailabilityMoveFilterCriteria(string filter = default(string), System.Collections.Generic.IList<string> sortKeys = default(System.Collections.Generic.IList<string>))
        {
            // Filter is free text.
            Filter = filter;
            // The sort key list is kept by reference, not copied. The listed key names are not
            // enforced here.
            SortKeys = sortKeys;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the availability filter
        /// </summary>
        [JsonProperty(PropertyName = "filter")]
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets Sort results by a key///  Valid values are
        /// MinFare, MaxFare, DepartureDateTime, ArrivalDateTime,
        /// JourneyDuration, NumberOfStops, NumberOfConnections,
        /// FlightNumber
        /// </summary>
        [JsonProperty(PropertyName = "sortKeys")]
        public System.Collections.Generic.IList<string> SortKeys { get; set; }

    }
}
