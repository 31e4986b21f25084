using Newtonsoft.Json;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityFlyAheadRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityFlyAheadRequest class.
        /// </summary>
        public AvailabilityFlyAheadRequest()
        {
            // The parameterless constructor leaves Stations, JourneyKey and Dates null, so
            // Validate throws until all three are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// AvailabilityFlyAheadRequest class.
        /// </summary>
        /// <param name="stations">Gets or sets the stations or
        /// zones to search between</param>
        /// <param name="journeyKey">Gets or sets the journey key to
        /// move passengers off of, limiting to nearby flights by
        /// STD</param>
        /// <param name="dates">Gets or sets date search
        /// criteria</param>
        /// <param name="passengerKeys">Gets or sets list of pax
        /// keys for pax to be considered compatable when
        /// determining which flights is from a
        /// flightNumber</param>
        /// <param name="filters">Gets or sets the availability
        /// filter options</param>
        /// <param name="flightFilters">Gets or sets the flight
        /// filters available to search//  When this filter is
        /// specified all other filters will not return
        /// results</param>
        /// <param name="type">Gets or sets flight designator
        /// type. Valid values are Earlier, Later</param>
        public AvailabilityFlyAheadRequest(AvailabilityStationCriteria stations, string journeyKey, AvailabilityDateCriteria dates, System.Collections.Generic.IList<string> passengerKeys = default(System.Collections.Generic.IList<string>), AvailabilityMoveFilterCriteria filters = default(AvailabilityMoveFilterCriteria), AvailabilityFlightCriteria flightFilters = default(AvailabilityFlightCriteria), string type = default(string))
        {
            // The passenger key list is kept by reference, not copied.
            PassengerKeys = passengerKeys;
            // The filters are not checked by Validate, because AvailabilityMoveFilterCriteria has
            // no Validate method.
            Filters = filters;
            Stations = stations;
            // JourneyKey must be non-null. An empty string still passes the null check.
            JourneyKey = journeyKey;
            Dates = dates;
            FlightFilters = flightFilters;
            // Type is free text. The Earlier and Later values are not enforced here.
            Type = type;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets list of pax keys for pax to be considered
        /// compatable when determining which flights is from a
        /// flightNumber
        /// </summary>
        [JsonProperty(PropertyName = "passengerKeys")]
        public System.Collections.Generic.IList<string> PassengerKeys { get; set; }

        /// <summary>
        /// Gets or sets the availability filter options
        /// </summary>
        [JsonProperty(PropertyName = "filters")]
        public AvailabilityMoveFilterCriteria Filters { get; set; }

        /// <summary>
        /// Gets or sets the stations or zones to search between
        /// </summary>
        [JsonProperty(PropertyName = "stations")]
        public AvailabilityStationCriteria Stations { get; set; }

        /// <summary>
        /// Gets or sets the journey key to move passengers off of,
        /// limiting to nearby flights by STD
        /// </summary>
        [JsonProperty(PropertyName = "journeyKey")]
        public string JourneyKey { get; set; }

        /// <summary>
        /// Gets or sets date search criteria
        /// </summary>
        [JsonProperty(PropertyName = "dates")]
        public AvailabilityDateCriteria Dates { get; set; }

        /// <summary>
        /// Gets or sets the flight filters available to search//
        /// When this filter is specified all other filters will not
        /// return results
        /// </summary>
        [JsonProperty(PropertyName = "flightFilters")]
        public AvailabilityFlightCriteria FlightFilters { get; set; }

        /// <summary>
        /// Gets or sets flight designator type. Valid values are
        /// Earlier, Later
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
            // The required fields are checked in the order Stations, JourneyKey, Dates. Only the
            // first missing one is reported.
            if (Stations == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Stations");
            }
            // The journey key is required. Only null is rejected, not an empty string.
            if (JourneyKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "JourneyKey");
            }
            if (Dates == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Dates");
            }
            // The nested checks run only after every required field is known to be non-null.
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
