using Newtonsoft.Json;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityByTrip
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityByTrip class.
        /// </summary>
        public AvailabilityByTrip()
        {
            // The parameterless constructor leaves Stations and Dates null, so Validate throws
            // until both are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityByTrip class.
        /// </summary>
        /// <param name="filters">Gets or sets the availability
        /// filter options</param>
        /// <param name="stations">Gets or sets the stations or
        /// zones to search between</param>
        /// <param name="lowFarePrice">Gets or sets a low fare
        /// price</param>
        /// <param name="dates">Gets or sets date search l</param>
        /// <param name="ssrCollectionsMode">Gets or sets the SSR
        /// collection types to include in the
        /// results/// Valid values are Standard, WebPlus,
        /// Premier, Paid, ByProductGroup, ByBookingAllSsr,
        /// ByBookingBundleSSR, PreSelectPaid, PaidForPassenger,
        /// Legacy, All</param>
        /// <param name="flightFilters">Gets or sets the flight
        /// filters available to search//  When this filter is
        /// specified all other filters will not return
        /// results</param>
        /// <param name="type">Gets or sets the availability
        /// search type.
        /// Valid values are Default, Award, WaitList, Lowestfare,
        /// ConfirmOrWaitlist</param>
        public AvailabilityByTrip(AvailabilityStationCriteria stations, AvailabilityDateCriteria dates, AvailabilityFilterCriteria filters = default(AvailabilityFilterCriteria), double? lowFarePrice = default(double?), string ssrCollectionsMode = default(string), AvailabilityFlightCriteria flightFilters = default(AvailabilityFlightCriteria), string type = default(string))
        {
            // Only Stations and Dates are required constructor arguments. Everything else defaults
            // to null.
            Filters = filters;
            Stations = stations;
            // LowFarePrice has no range check in this type.
            LowFarePrice = lowFarePrice;
            Dates = dates;
            // SsrCollectionsMode and Type are free text. The values listed in their summaries are
            // not enforced here.
            SsrCollectionsMode = ssrCollectionsMode;
            FlightFilters = flightFilters;
            Type = type;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the availability search filter options
        /// </summary>
        [JsonProperty(PropertyName = "filters")]
        public AvailabilityFilterCriteria Filters { get; set; }

        /// <summary>
        /// Gets or sets the stations or zones to search between
        /// </summary>
        [JsonProperty(PropertyName = "stations")]
        public AvailabilityStationCriteria Stations { get; set; }

        /// <summary>
        /// Gets or sets a low fare price
        /// </summary>
        [JsonProperty(PropertyName = "lowFarePrice")]
        public double? LowFarePrice { get; set; }

        /// <summary>
        /// Gets or sets date search l
        /// </summary>
        [JsonProperty(PropertyName = "dates")]
        public AvailabilityDateCriteria Dates { get; set; }

        /// <summary>
        /// Gets or sets the SSR collection types to include in the
        /// results/// Valid values are Standard, WebPlus, Premier,
        /// Paid, ByProductGroup, ByBookingAllSsr,
        /// ByBookingBundleSSR, PreSelectPaid, PaidForPassenger,
        /// Legacy, All
        /// </summary>
        [JsonProperty(PropertyName = "ssrCollectionsMode")]
        public string SsrCollectionsMode { get; set; }

        /// <summary>
        /// Gets or sets the flight filters available to search//
        /// When this filter is specified all other filters will not
        /// return results
        /// </summary>
        [JsonProperty(PropertyName = "flightFilters")]
        public AvailabilityFlightCriteria FlightFilters { get; set; }

        /// <summary>
        /// Gets or sets the availability search type. Valid values
        /// are Default, Award, WaitList, Lowestfare,
        /// ConfirmOrWaitlist
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Both required parts are null-checked first, so a missing one is reported before any
            // nested rule runs. Stations is checked before Dates.
            if (Stations == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Stations");
            }
            // The search dates are required, just as the stations are.
            if (Dates == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Dates");
            }
            // At this point both Stations and Dates are non-null, because the checks above would
            // have thrown otherwise.
            if (Stations != null)
            {
                Stations.Validate();
            }
            if (Dates != null)
            {
                Dates.Validate();
            }
            // FlightFilters is optional and is validated only when present.
            if (FlightFilters != null)
            {
                FlightFilters.Validate();
            }
        }
    }
}
