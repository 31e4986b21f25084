using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// TripInformationQuery
    /// </summary>
    public class TripInformationQuery
    {
        /// <summary>
        /// Initializes a new instance of the TripInformationQuery class.
        /// </summary>
        public TripInformationQuery()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TripInformationQuery class.
        /// </summary>
        /// <param name="beginDate">Beginning date in local time. If catalog
        /// timezone does not match with the dotREZ timezone, then a reduced
        /// results set may be returned for the catalog timezone date based on the
        /// dotREZ timezone date. Format - YYYY-MM-DD'T'HH:mm:ss or
        /// YYYY-MM-DD</param>
        public TripInformationQuery(System.DateTime beginDate, IList<string> daysOfWeek = default(IList<string>), System.DateTime? endDate = default(System.DateTime?), EquipmentFilter equipmentFilter = default(EquipmentFilter), string startTimeInterval = default(string), string identifier = default(string), IList<string> originStations = default(IList<string>), string endTimeInterval = default(string), string carrierCode = default(string), IList<string> destinationStations = default(IList<string>), string flightType = default(string), string opSuffix = default(string), bool? searchXRef = default(bool?), bool? excludeMarketedFlights = default(bool?), int? numberOfJourneys = default(int?))
            : this()
        {
            // BeginDate is a non-nullable DateTime, so it is always serialized, defaulting to
            // DateTime.MinValue when built with the parameterless constructor.
            DaysOfWeek = daysOfWeek;
            EndDate = endDate;
            // Begin date is the only required parameter; every filter after it is optional and may
            // be null.
            BeginDate = beginDate;
            this.EquipmentFilter = equipmentFilter;
            StartTimeInterval = startTimeInterval;
            Identifier = identifier;
            OriginStations = originStations;
            EndTimeInterval = endTimeInterval;
            CarrierCode = carrierCode;
            DestinationStations = destinationStations;
            FlightType = flightType;
            OpSuffix = opSuffix;
            SearchXRef = searchXRef;
            ExcludeMarketedFlights = excludeMarketedFlights;
            NumberOfJourneys = numberOfJourneys;
        }

        /// <summary>
        /// Gets or sets optional filter indicating which days of the week Trips
        /// are to be retrieved. Values can contain either: MTWFSuX or
        /// Mon,Tue,Wed,Thu,Fri,Sat,Sun. Alpha value for day of week is optional
        /// </summary>
        [JsonProperty(PropertyName = "daysOfWeek")]
        public IList<string> DaysOfWeek { get; set; }

        /// <summary>
        /// Gets or sets ending date in local time. If catalog timezone does not
        /// match with the dotREZ timezone, then a reduced results set may be
        /// returned for the catalog timezone date based on the dotREZ timezone
        /// date. Format - YYYY-MM-DD'T'HH:mm:ss or YYYY-MM-DD
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets beginning date in local time. If catalog timezone does
        /// not match with the dotREZ timezone, then a reduced results set may be
        /// returned for the catalog timezone date based on the dotREZ timezone
        /// date. Format - YYYY-MM-DD'T'HH:mm:ss or YYYY-MM-DD
        /// </summary>
        [JsonProperty(PropertyName = "beginDate")]
        public System.DateTime BeginDate { get; set; }

        /// <summary>
        /// Gets or sets equipment filter serviced
        /// </summary>
        [JsonProperty(PropertyName = "equipmentFilter")]
        public EquipmentFilter EquipmentFilter { get; set; }

        /// <summary>
        /// Gets or sets earliest time of day for the departure time of a Trip. If
        /// catalog timezone does not match with the dotREZ timezone, then a
        /// reduced results set may be returned for the catalog timezone time
        /// based on the dotREZ timezone time. Format - HH:mm or HH:mm:ss
        /// </summary>
        [JsonProperty(PropertyName = "startTimeInterval")]
        public string StartTimeInterval { get; set; }

        /// <summary>
        /// Gets or sets the filter by Train or Flight number to return
        /// </summary>
        [JsonProperty(PropertyName = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the filter indicating which stations should be used as
        /// the origin of retrieved Trips
        /// </summary>
        [JsonProperty(PropertyName = "originStations")]
        public IList<string> OriginStations { get; set; }

        /// <summary>
        /// Gets or sets latest time of day for the departure time of a Trip. If
        /// catalog timezone does not match with the dotREZ timezone, then a
        /// reduced results set may be returned for the catalog timezone time
        /// based on the dotREZ timezone time. Format - HH:mm or HH:mm:ss
        /// </summary>
        [JsonProperty(PropertyName = "endTimeInterval")]
        public string EndTimeInterval { get; set; }

        /// <summary>
        /// Gets or sets the carrier designator
        /// </summary>
        [JsonProperty(PropertyName = "carrierCode")]
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the filter indicating which stations should be used as
        /// the destinations of retrieved Trips
        /// </summary>
        [JsonProperty(PropertyName = "destinationStations")]
        public IList<string> DestinationStations { get; set; }

        /// <summary>
        /// Gets or sets the the operated flight type for the airline to return
        /// </summary>
        [JsonProperty(PropertyName = "flightType")]
        public string FlightType { get; set; }

        /// <summary>
        /// Gets or sets operating suffix
        /// </summary>
        [JsonProperty(PropertyName = "opSuffix")]
        public string OpSuffix { get; set; }

        /// <summary>
        /// Gets or sets search X-REF Data
        /// </summary>
        [JsonProperty(PropertyName = "searchXRef")]
        public bool? SearchXRef { get; set; }

        /// <summary>
        /// Gets or sets whether marketed flights are excluded
        /// </summary>
        [JsonProperty(PropertyName = "excludeMarketedFlights")]
        public bool? ExcludeMarketedFlights { get; set; }

        /// <summary>
        /// Gets or sets the limit the number of Trips to return
        /// </summary>
        [JsonProperty(PropertyName = "numberOfJourneys")]
        public int? NumberOfJourneys { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the equipment filter, identifier and carrier code are checked; the lists, time
            // intervals and dates pass unvalidated.
            if (this.EquipmentFilter != null)
            {
                this.EquipmentFilter.Validate();
            }
            if (Identifier != null)
            {
                // The identifier filter may be at most 4 characters, matching the limit in
                // TransportationIdentifier.
                if (Identifier.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Identifier", 4);
                }
                if (Identifier.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Identifier", 0);
                }
            }
            if (CarrierCode != null)
            {
                // Carrier code, when present, must be 2 or 3 characters, e.g. "X" throws
                // MinLength.
                if (CarrierCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CarrierCode", 3);
                }
                if (CarrierCode.Length < 2)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CarrierCode", 2);
                }
            }
        }
    }
}
