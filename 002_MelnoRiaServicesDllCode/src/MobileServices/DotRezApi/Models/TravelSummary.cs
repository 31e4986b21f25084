using System;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Information about a train or an aircraft.
    /// </summary>
    public class TravelSummary
    {
        /// <summary>
        /// Initializes a new instance of the TravelSummary class.
        /// </summary>
        public TravelSummary()
        {
        }
        /// <summary>
        /// Initializes a new instance of the TravelSummary class.
        /// </summary>
        /// <param name="status">Indicates whether the service is scheduled, loaded,
        /// canceled or despatched. Possible values include: 'Scheduled', 'Loaded',
        /// 'Cancelled', 'Despatched'</param>
        public TravelSummary(string status = default(string), string number = default(string), System.DateTime? scheduledDepartureTime = default(System.DateTime?), System.DateTime? scheduledArrivalTime = default(System.DateTime?), System.DateTime? estimatedDepartureTime = default(System.DateTime?), System.DateTime? estimatedArrivalTime = default(System.DateTime?), System.DateTime? actualDepartureTime = default(System.DateTime?), System.DateTime? actualArrivalTime = default(System.DateTime?), int? departureLtv = default(int?), int? arrivalLtv = default(int?), string equipmentType = default(string), string equipmentTypeSuffix = default(string), string marketingConfigurationCode = default(string), string salesConfigurationCode = default(string), MarketInformation market = default(MarketInformation))
            : this()
        {
            // Every field is optional, and the status is a plain string, so values outside the
            // documented list are not rejected.
            Status = status;
            Number = number;
            ScheduledDepartureTime = scheduledDepartureTime;
            ScheduledArrivalTime = scheduledArrivalTime;
            EstimatedDepartureTime = estimatedDepartureTime;
            EstimatedArrivalTime = estimatedArrivalTime;
            ActualDepartureTime = actualDepartureTime;
            ActualArrivalTime = actualArrivalTime;
            // The local time variances are nullable integers; null means the value was not
            // supplied, not a zero offset.
            DepartureLtv = departureLtv;
            ArrivalLtv = arrivalLtv;
            EquipmentType = equipmentType;
            EquipmentTypeSuffix = equipmentTypeSuffix;
            MarketingConfigurationCode = marketingConfigurationCode;
            SalesConfigurationCode = salesConfigurationCode;
            Market = market;
        }

        /// <summary>
        /// Gets or sets indicates whether the service is scheduled, loaded,
        /// canceled or despatched. Possible values include: 'Scheduled',
        /// 'Loaded', 'Cancelled', 'Despatched'
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets transportation number
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets scheduled departure time
        /// </summary>
        [JsonProperty(PropertyName = "scheduledDepartureTime")]
        public System.DateTime? ScheduledDepartureTime { get; set; }

        /// <summary>
        /// Gets or sets scheduled arrival time
        /// </summary>
        [JsonProperty(PropertyName = "scheduledArrivalTime")]
        public System.DateTime? ScheduledArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets estimated departure time
        /// </summary>
        [JsonProperty(PropertyName = "estimatedDepartureTime")]
        public System.DateTime? EstimatedDepartureTime { get; set; }

        /// <summary>
        /// Gets or sets estimated arrival time
        /// </summary>
        [JsonProperty(PropertyName = "estimatedArrivalTime")]
        public System.DateTime? EstimatedArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets actual departure time
        /// </summary>
        [JsonProperty(PropertyName = "actualDepartureTime")]
        public System.DateTime? ActualDepartureTime { get; set; }

        /// <summary>
        /// Gets or sets actual arrival time
        /// </summary>
        [JsonProperty(PropertyName = "actualArrivalTime")]
        public System.DateTime? ActualArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets departure local time variance
        /// </summary>
        [JsonProperty(PropertyName = "departureLtv")]
        public int? DepartureLtv { get; set; }

        /// <summary>
        /// Gets or sets arrival local time variance
        /// </summary>
        [JsonProperty(PropertyName = "arrivalLtv")]
        public int? ArrivalLtv { get; set; }

        /// <summary>
        /// Gets or sets equipment type
        /// </summary>
        [JsonProperty(PropertyName = "equipmentType")]
        public string EquipmentType { get; set; }

        /// <summary>
        /// Gets or sets operating configuration
        /// </summary>
        [JsonProperty(PropertyName = "equipmentTypeSuffix")]
        public string EquipmentTypeSuffix { get; set; }

        /// <summary>
        /// Gets or sets marketing inventory configuration
        /// </summary>
        [JsonProperty(PropertyName = "marketingConfigurationCode")]
        public string MarketingConfigurationCode { get; set; }

        /// <summary>
        /// Gets or sets sales configuration
        /// </summary>
        [JsonProperty(PropertyName = "salesConfigurationCode")]
        public string SalesConfigurationCode { get; set; }

        /// <summary>
        /// Gets or sets market information
        /// </summary>
        [JsonProperty(PropertyName = "market")]
        public MarketInformation Market { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only the market is validated; a null market is accepted, and the times and codes are
            // never checked.
            if (Market != null)
            {
                Market.Validate();
            }
        }
    }
}
