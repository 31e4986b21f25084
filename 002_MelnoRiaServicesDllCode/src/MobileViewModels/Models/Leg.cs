using System;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Leg of a journey
    /// </summary>
    public class Leg
    {
        /// <summary>
        /// Gets the arrival station.
        /// </summary>
        /// <value>The arrival station.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ArrivalStation { get; set; }

        /// <summary>
        /// Gets the departure station.
        /// </summary>
        /// <value>The departure station.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DepartureStation { get; set; }

        /// <summary>
        /// Gets the inventory leg identifier.
        /// </summary>
        /// <value>The inventory leg identifier.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long InventoryLegId { get; set; }

        /// <summary>
        /// Gets the inventory leg information.
        /// </summary>
        /// <value>The inventory leg information.</value>
        public LegInfo LegInfo { get; set; }

        /// <summary>
        /// Gets the type of the operating disclosure.
        /// </summary>
        /// <value>The type of the operating disclosure.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OperatingDisclosureType { get; set; }

        /// <summary>
        /// Gets the operations information.
        /// </summary>
        /// <value>The operations information.</value>
        public OperationsInfo OperationsInfo { get; set; }

        /// <summary>
        /// Gets the arrival time of the leg.
        /// </summary>
        /// <value>The sta.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Sta { get; set; }

        /// <summary>
        /// Gets the departure time of the leg.
        /// </summary>
        /// <value>The std.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Std { get; set; }

        /// <summary>
        /// Gets the flight designator.
        /// </summary>
        /// <value>The flight designator.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public FlightDesignator FlightDesignator { get; set; }

        /// <summary>
        /// Gets the boarding sequence.
        /// </summary>
        /// <value>The boarding sequence.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short BoardingSequence { get; set; }

        /// <summary>
        /// Gets the boarding zone.
        /// </summary>
        /// <value>The boarding zone.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short BoardingZone { get; set; }

        /// <summary>
        /// Gets the seat column.
        /// </summary>
        /// <value>The seat column.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public char SeatColumn { get; set; }

        /// <summary>
        /// Gets the seat row.
        /// </summary>
        /// <value>The seat row.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short SeatRow { get; set; }

        /// <summary>
        /// the Origin.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Origin
        {
            // Alias of DepartureStation kept for callers that read Origin; there is no setter, so
            // it always follows DepartureStation.
            get { return DepartureStation; }
        }

        /// <summary>
        /// the Destination.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Destination
        {
            // Alias of ArrivalStation; read-only, so it always follows ArrivalStation.
            get { return ArrivalStation; }
        }

        /// <summary>
        /// the STA.
        /// </summary>
        public DateTime StandardTimeOfArrival
        {
            // Read-only alias of Sta.
            get { return Sta; }
        }

        /// <summary>
        /// the STD.
        /// </summary>
        public DateTime StandardTimeOfDeparture
        {
            // Read-only alias of Std.
            get { return Std; }
        }

        /// <summary>
        /// Gets the flight number formatted according to the Misatro SDK.
        /// </summary>
        /// <value>The flight designator.</value>
        public string FlightDesignators
        {
            // Builds carrier code, a space, then the flight number with any OpSuffix appended
            // directly, e.g. carrier "XY", number "123", suffix "A" gives "XY 123A".
            get
            {
                // A leg without a FlightDesignator yields null rather than throwing.
                if (FlightDesignator != null)
                {
                    // Only a null OpSuffix drops the suffix; an empty suffix still takes this
                    // branch and adds nothing visible.
                    if (FlightDesignator.OpSuffix != null)
                    {
                        return FlightDesignator.CarrierCode + " " + FlightDesignator.FlightNumber + FlightDesignator.OpSuffix;
                    }

                    return FlightDesignator.CarrierCode + " " + FlightDesignator.FlightNumber;
                }

                return null;
            }
        }

        /// <summary>
        /// Excluded from JSON so nest data is never serialized with the leg.
        /// </summary>
        [JsonIgnore]
        public LegNests LegNests { get; set; }

        /// <summary>
        /// Excluded from JSON so SSR data is never serialized with the leg.
        /// </summary>
        [JsonIgnore]
        public LegSsrs LegSsrs { get; set; }
    }

    /// <summary>
    /// Collection of legs.
    /// </summary>
    public class Legs
    {
        /// <summary>
        /// Gets or sets the collection of items
        /// </summary>
        /// <value>The items.</value>
        public System.Collections.Generic.List<Leg> Items { get; set; }
    }
}
