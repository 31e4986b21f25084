using Newtonsoft.Json;
using System.Linq;
using Microsoft.Rest;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AvailabilityMoveRequest
    {
        /// <summary>
        /// Initializes a new instance of the AvailabilityMoveRequest
        /// class.
        /// </summary>
        public AvailabilityMoveRequest()
        {
            // The parameterless constructor leaves Stations, JourneyKey and Dates null, so
            // Validate throws until all three are set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AvailabilityMoveRequest
        /// class.
        /// </summary>
        /// <param name="stations">Gets or sets the stations or
        /// zones to search between</param>
        /// <param name="journeyKey">Gets or sets the journey key to
        /// move from</param>
        /// <param name="dates">Gets or sets date search
        /// criteria</param>
        /// <param name="passengerMoveType">Gets or sets
        /// passenger move type.
        /// Valid values are AllPassengers, AccompaniedChildrenOnly,
        /// UnaccompaniedMinorsOnly, PassengersWithException,
        /// AllPassengersWithExceptions, AccompaniedChildrenWithException,
        /// UnaccompaniedMinorsWithException, UnaccompaniedMinorsAndAccompaniedChildren,
        /// AccompaniedChildrenWithoutSSR</param>
        /// <param name="filters">Gets or sets the availability
        /// filter options</param>
        /// <param name="flightFilters">Gets or sets the flight
        /// filters available to search//  When this filter is
        /// specified all other filters will not return
        /// results</param>
        /// <param name="type">Gets or sets availability move
        /// types. Valid values are Default, WaitList,
        /// Standard</param>
        public AvailabilityMoveRequest(AvailabilityStationCriteria stations, string journeyKey, AvailabilityDateCriteria dates, string passengerMoveType = default(string), AvailabilityMoveFilterCriteria filters = default(AvailabilityMoveFilterCriteria), AvailabilityFlightCriteria flightFilters = default(AvailabilityFlightCriteria), string type = default(string))
        {
            // PassengerMoveType is free text. The move types listed in its summary are not checked
            // here.
            PassengerMoveType = passengerMoveType;
            // The filters are never validated, because AvailabilityMoveFilterCriteria has no
            // Validate method.
            Filters = filters;
            Stations = stations;
            // The journey key must be non-null, but an empty string passes.
            JourneyKey = journeyKey;
            Dates = dates;
            FlightFilters = flightFilters;
            // Type is free text. The listed move types are not enforced here.
            Type = type;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets passenger move type. Valid values are
        /// AllPassengers, AccompaniedChildrenOnly,
        /// UnaccompaniedMinorsOnly, PassengersWithException,
        /// AllPassengersWithExceptions,
        /// AccompaniedChildrenWithException,
        /// UnaccompaniedMinorsWithException,
        /// UnaccompaniedMinorsAndAccompaniedChildren,
        /// AccompaniedChildrenWithoutSSR
        /// </summary>
        [JsonProperty(PropertyName = "passengerMoveType")]
        public string PassengerMoveType { get; set; }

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
        /// Gets or sets the journey key to move from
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
        /// Gets or sets availability move types. Valid values are
        /// Default, WaitList, Standard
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
            // The required fields are checked in the order Stations, JourneyKey, Dates. The first
            // null one is reported.
            if (Stations == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Stations");
            }
            // JourneyKey is required. Only null fails this check.
            if (JourneyKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "JourneyKey");
            }
            // The date criteria are required as well.
            if (Dates == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Dates");
            }
            // Both nested objects are non-null by this point, because the checks above would have
            // thrown otherwise.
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
