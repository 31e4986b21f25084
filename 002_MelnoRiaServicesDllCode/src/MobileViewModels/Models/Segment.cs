using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json;
using TransportationDesignator = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TransportationDesignator;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class Segment
    {
        /// <summary>
        /// the Destination.
        /// </summary>
        public string Destination
        {
            // Destination is a read-write alias of ArrivalStation; both names share one value.
            get { return ArrivalStation; }
            set { ArrivalStation = value; }
        }

        /// <summary>
        /// the Origin.
        /// </summary>
        public string Origin
        {
            // Origin is a read-write alias of DepartureStation.
            get { return DepartureStation; }
            set { DepartureStation = value; }
        }

        /// <summary>
        /// The STD, under the name the airline's screens use.
        /// </summary>
        [JsonIgnore]
        public DateTime STD
        {
            get { return Std; }
            set { Std = value; }
        }

        /// <summary>
        /// the STD.
        /// </summary>
        public DateTime StandardTimeOfDeparture
        {
            // Read-write alias of Std.
            get { return Std; }
            set { Std = value; }
        }

        /// <summary>
        /// the STA.
        /// </summary>
        public DateTime StandardTimeOfArrival
        {
            // Read-write alias of Sta.
            get { return Sta; }
            set { Sta = value; }
        }

        /// <summary>
        /// Gets or sets the arrival station.
        /// </summary>
        /// <value>The arrival station.</value>
        public string ArrivalStation { get; set; }

        /// <summary>
        /// Gets or sets the name of the arrival station.
        /// </summary>
        /// <value>The name of the arrival station.</value>
        [Obsolete]
        public string ArrivalStationName { get; set; }

        /// <summary>
        /// Gets or sets the arrival time.
        /// </summary>
        /// <value>The arrival time.</value>
        public DateTime ArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets the barcodes.
        /// </summary>
        /// <value>The barcodes.</value>
        public List<Barcode> Barcodes { get; set; }

        /// <summary>
        /// Gets or sets the boarding time.
        /// </summary>
        /// <value>The boarding time.</value>
        [Obsolete]
        public DateTime BoardingTime { get; set; }

        /// <summary>
        /// Gets or sets the booking status.
        /// </summary>
        /// <value>The booking status.</value>
        public string BookingStatus { get; set; }

        /// <summary>
        /// Gets or sets the cabin of service.
        /// </summary>
        /// <value>The cabin of service.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public char CabinOfService { get; set; }

        /// <summary>
        /// Gets or sets the change reason code.
        /// </summary>
        /// <value>The change reason code.</value>
        public string ChangeReasonCode { get; set; }

        /// <summary>
        /// Gets or sets the type of the channel.
        /// </summary>
        /// <value>The type of the channel.</value>
        public ChannelType ChannelType { get; set; }

        /// <summary>
        /// Gets or sets the class of service.
        /// </summary>
        /// <value>The class of service.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public char ClassOfService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [connection ind].
        /// </summary>
        /// <value><c>true</c> if [connection ind]; otherwise, <c>false</c>.</value>
        [Obsolete]
        public bool ConnectionInd { get; set; }

        /// <summary>
        /// Gets or sets the departure gate.
        /// </summary>
        /// <value>The departure gate.</value>
        public string DepartureGate { get; set; }

        /// <summary>
        /// Gets or sets the departure station.
        /// </summary>
        /// <value>The departure station.</value>
        public string DepartureStation { get; set; }

        /// <summary>
        /// Gets or sets the name of the departure station.
        /// </summary>
        /// <value>The name of the departure station.</value>
        [Obsolete]
        public string DepartureStationName { get; set; }

        /// <summary>
        /// Gets or sets the departure time.
        /// </summary>
        /// <value>The departure time.</value>
        public DateTime DepartureTime { get; set; }

        /// <summary>
        /// Gets or sets the fares.
        /// </summary>
        /// <value>The fares.</value>
        [JsonIgnore]
        public Fares Fares { get; set; } = new Fares();

        /// <summary>
        /// Gets or sets the name of the fare class.
        /// </summary>
        /// <value>The name of the fare class.</value>
        [Obsolete]
        public string FareClassName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [infant ind].
        /// </summary>
        /// <value><c>true</c> if [infant ind]; otherwise, <c>false</c>.</value>
        [Obsolete]
        public bool InfantInd { get; set; }

        /// <summary>
        /// Gets or sets the infant ticket number.
        /// </summary>
        /// <value>The infant ticket number.</value>
        [Obsolete]
        public string InfantTicketNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Segment" /> is international.
        /// </summary>
        /// <value><c>true</c> if international; otherwise, <c>false</c>.</value>
        public bool International { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is standby.
        /// </summary>
        /// <value><c>true</c> if this instance is standby; otherwise, <c>false</c>.</value>
        public bool? IsStandby { get; set; }

        /// <summary>
        /// Gets or sets the inventory leg key.
        /// </summary>
        /// <value>The inventory leg key.</value>
        public InventoryLegKey InventoryLegKey { get; set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [JsonIgnore]
        public LegItems LegItems { get; set; } = new LegItems();

        /// <summary>
        /// Gets or sets the pax bags.
        /// </summary>
        /// <value>The pax bags.</value>
        public PaxBags PaxBags { get; set; }

        /// <summary>
        /// Gets or sets the pax seats.
        /// </summary>
        /// <value>The pax seats.</value>
        public List<PassengerSeat> PaxSeats { get; set; }

        /// <summary>
        /// Gets or sets the pax ssrs.
        /// </summary>
        /// <value>The pax ssrs.</value>
        public PaxSsrs PaxSsrs { get; set; }

        /// <summary>
        /// Gets or sets the pax tickets.
        /// </summary>
        /// <value>The pax tickets.</value>
        [Obsolete]
        public PaxTickets PaxTickets { get; set; }

        /// <summary>
        /// Gets or sets the pax unit preferences.
        /// </summary>
        /// <value>The pax unit preferences.</value>
        [Obsolete]
        public PaxUnitPreferences PaxUnitPreferences { get; set; }

        /// <summary>
        /// Gets or sets the priority code.
        /// </summary>
        /// <value>The priority code.</value>
        public string PriorityCode { get; set; }

        /// <summary>
        /// Gets or sets the sales date.
        /// </summary>
        /// <value>The sales date.</value>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime SalesDate { get; set; }

        /// <summary>
        /// Gets or sets the segment type.
        /// </summary>
        /// <value>The segment type.</value>
        public string SegmentType { get; set; }

        /// <summary>
        /// Gets or sets the segment sell key.
        /// </summary>
        /// <value>The segment sell key.</value>
        [JsonProperty("segmentKey", NullValueHandling = NullValueHandling.Ignore)]
        public string SellKey { get; set; }

        /// <summary>
        /// Gets or sets the sta.
        /// </summary>
        /// <value>The sta.</value>
        public DateTime Sta { get; set; }

        /// <summary>
        /// Gets or sets the std.
        /// </summary>
        /// <value>The std.</value>
        public DateTime Std { get; set; }

        /// <summary>
        /// Gets or sets the transportation designator.
        /// </summary>
        /// <value>The transportation designator.</value>
        [JsonProperty("identifier", NullValueHandling = NullValueHandling.Ignore)]
        public FlightDesignator FlightDesignator { get; set; }

        /// <summary>
        /// Gets or sets the Xref flight identifier.
        /// </summary>
        /// <value>The Xref flight identifier.</value>
        public FlightDesignator XrefFlightDesignator { get; set; }


        /// <summary>
        /// Gets or sets the number of stops.
        /// </summary>
        /// <value>The stops.</value>
        public int stops { get; set; }

        /// <summary>
        /// Gets the flight number formatted according to the Misatro SDK.
        /// </summary>
        /// <value>The flight designator.</value>

        public string FlightDesignators
        {
            // Formats as carrier code, a space, then flight number with any OpSuffix appended,
            // e.g. "XY 123A". A segment without a FlightDesignator gives null.
            get
            {
                if (FlightDesignator == null)
                {
                    return null;
                }
                if (FlightDesignator.OpSuffix != null)
                {
                    return string.Format("{0} {1}{2}", FlightDesignator.CarrierCode, FlightDesignator.FlightNumber, FlightDesignator.OpSuffix);
                }
                return FlightDesignator.CarrierCode + " " + FlightDesignator.FlightNumber;
            }
        }

        /// <summary>
        /// The designator.
        /// </summary>
        public TransportationDesignator Designator { get; set; }

        /// <summary>
        /// Read and written under the JSON name "flightReference".
        /// </summary>
        [JsonProperty("flightReference")]
        public string FlightReference { get; set; }

        /// <summary>
        /// Getses the number of stops for the segment.
        /// </summary>
        /// <returns>The number of stops for the segment.</returns>
        public int GetNumberOfStops()
        {

            // A missing LegItems or item list counts as zero stops.
            if (LegItems?.Items == null)
                return 0;
            // Stops are legs minus one, e.g. 3 legs give 2 stops; an empty list gives -1.
            return LegItems.Items.Count - 1;
        }

        /// <summary>
        /// The cabin upgrades offered for this segment: those of the availability entry with its
        /// origin, arrival station and departure time.
        /// </summary>
        [JsonIgnore]
        public virtual List<MobileServices.DotRezApi.Models.UpgradeSegment.Upgrade> Upgrades =>
            AncillaryManager.Instance.UpgradeCabinAvailability
                .Where(u => u.DepartureStation == Origin && u.ArrivalStation == ArrivalStation && u.DepartureTime == DepartureTime)
                .SelectMany(u => u.Upgrades).ToList();

        private string _DestinationCityTerminal;

        /// <summary>
        /// Looks the origin IATA code up in the loaded stations; a null Origin gives "N/A", and an
        /// unknown code gives null.
        /// </summary>
        public virtual string OriginCityName
        {
            get => Origin !=null ? ResourcesManager.Instance.Stations
                .FirstOrDefault(
                    u =>
                        u.IATACode == Origin)?.DisplayName : "N/A";
        }

        /// <summary>
        /// Same lookup for Destination: null gives "N/A", an unknown code gives null.
        /// </summary>
        public virtual string DestinationCityName
        {
            get => Destination !=null?ResourcesManager.Instance.Stations
                .FirstOrDefault(
                    u =>
                        u.IATACode == Destination)?.DisplayName:"N/A";
        }

        

        /// <summary>
        /// Takes the arrival terminal of the first leg whose Origin matches the segment Origin,
        /// shown as " (T2)" for terminal "2"; a null terminal gives an empty string.
        /// </summary>
        public virtual string DestinationCityTerminal
        {
            get
            {
                // A null LegItems, a null Items list or no matching leg gives an empty string; a
                // matching leg without LegInfo throws.
                if(LegItems!=null)
                {
                    var terminalText = LegItems.Items?.FirstOrDefault(u => u.Origin == Origin)?.LegInfo.ArrivalTerminal;
                    if (terminalText != null)
                    {
                        _DestinationCityTerminal = " (T" + terminalText + ")";
                        return _DestinationCityTerminal;
                    }
                    else { return ""; }
                }
                else
                { return ""; }
            }
        }

        private string _OriginCityTerminal;

        /// <summary>
        /// Same leg lookup as DestinationCityTerminal but returns the departure terminal in the "
        /// (T…)" form, or an empty string.
        /// </summary>
        public virtual string OriginCityTerminal
        {
            get
            {
                // A null LegItems, a null Items list or no matching leg gives an empty string; a
                // missing LegInfo throws.
                if (LegItems != null)
                {
                    var terminalText = LegItems.Items?.FirstOrDefault(u => u.Origin == Origin)?.LegInfo.DepartureTerminal;
                    if(terminalText!=null)
                    { 
                        _DestinationCityTerminal = " (T" + terminalText + ")";
                        return _DestinationCityTerminal;
                    }
                    else { return ""; }
                }
                else
                { return ""; }
            }
        }

        /// <summary>
        /// Gets or sets the passenger segments.
        /// </summary>
        /// <value>The passenger segments.</value>
        public List<PassengerSegment> PassengerSegments { get; set; } = new List<PassengerSegment>();

        /// <summary>
        /// Returns the same object as the Designator property.
        /// </summary>
        public TransportationDesignator GetTransportationDesignator()
        {
            return Designator;
        }

    }

    /// <summary>
    /// Collection of <see cref="Segment"/> instances
    /// </summary>
    public class SegmentItems
    {
        /// <summary>
        /// Gets or sets the collection of segments.
        /// </summary>
        /// <value>The items.</value>
		[JsonProperty("items")]
		public System.Collections.Generic.List<Segment> Segments { get; set; }
    }
   
}
