namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Settings model for selling, moving, upgrading and cancelling flights. Every member is
    /// nullable or a reference type, so a value left out of the JSON stays null rather than false
    /// or zero, and callers must treat null as not set.
    /// </summary>
    public class ReserveFlightsSettings
    {
        /// <summary>
        /// Initializes a new instance of the ReserveFlightsSettings class.
        /// </summary>
        public ReserveFlightsSettings() { }

        /// <summary>
        /// Initializes a new instance of the ReserveFlightsSettings class.
        /// </summary>
        public ReserveFlightsSettings(string availabilityDepartureTimeLimit = default(string), string availabilityMaxDaysOut = default(string), string sellDepartureTimeLimit = default(string), int? availableSpaceDisplayMax = default(int?), int? flightTimeChangeToleranceMinutes = default(int?), bool? viewCapacity = default(bool?), bool? viewLidSold = default(bool?), bool? viewSsrAvailability = default(bool?), string viewManifestControl = default(string), string adHocFlightControl = default(string), string allowSellOverbook = default(string), string allowMoveOverbook = default(string), string allowUpgradeOverbook = default(string), bool? allowSplitJourneyMoves = default(bool?), string allowMove = default(string), bool? moveByMaximumClassAvailability = default(bool?), bool? requireSameCityPairOnMoves = default(bool?), string maxMoveDaysForward = default(string), string maxMoveDaysBack = default(string), string daysBeforeIrop = default(string), bool? allowFareOverride = default(bool?), bool? allowClosedFlightFareOverride = default(bool?), bool? allowFareOverrideDuringDivide = default(bool?), bool? allowIgnoreRestrictions = default(bool?), bool? allowInvalidPriceStatus = default(bool?), string cancelDepartureTimeLimit = default(string), string seatAssignmentTimeLimit = default(string), bool? allowUpgrade = default(bool?), bool? allowCreateAdhocConnect = default(bool?), bool? minimumTimeBetweenFlightsEnforcement = default(bool?), string upgradeDepartureTimeLimit = default(string), string upgradeCabinStartOffset = default(string), string minimumTimeBetweenFlights = default(string), bool? modifyPassiveSegmentTimes = default(bool?), bool? allowSellOfFlightOverlap = default(bool?), DateTime? availabilityMaxDate = default(DateTime?))
        {
            AvailabilityDepartureTimeLimit = availabilityDepartureTimeLimit;
            // Day counts and time limits in this class are typed as strings rather than numbers,
            // so any arithmetic on them needs a parse first, and that parse can fail.
            AvailabilityMaxDaysOut = availabilityMaxDaysOut;
            SellDepartureTimeLimit = sellDepartureTimeLimit;
            AvailableSpaceDisplayMax = availableSpaceDisplayMax;
            // This is one of only two integer settings here, and it is the only one whose unit,
            // minutes, is given in its name.
            FlightTimeChangeToleranceMinutes = flightTimeChangeToleranceMinutes;
            ViewCapacity = viewCapacity;
            ViewLidSold = viewLidSold;
            ViewSsrAvailability = viewSsrAvailability;
            ViewManifestControl = viewManifestControl;
            AdHocFlightControl = adHocFlightControl;
            // The overbook settings are strings, not flags, so they can carry more than an on or
            // off state and should not be treated as booleans.
            AllowSellOverbook = allowSellOverbook;
            AllowMoveOverbook = allowMoveOverbook;
            AllowUpgradeOverbook = allowUpgradeOverbook;
            AllowSplitJourneyMoves = allowSplitJourneyMoves;
            AllowMove = allowMove;
            MoveByMaximumClassAvailability = moveByMaximumClassAvailability;
            RequireSameCityPairOnMoves = requireSameCityPairOnMoves;
            MaxMoveDaysForward = maxMoveDaysForward;
            MaxMoveDaysBack = maxMoveDaysBack;
            DaysBeforeIrop = daysBeforeIrop;
            AllowFareOverride = allowFareOverride;
            AllowClosedFlightFareOverride = allowClosedFlightFareOverride;
            AllowFareOverrideDuringDivide = allowFareOverrideDuringDivide;
            AllowIgnoreRestrictions = allowIgnoreRestrictions;
            AllowInvalidPriceStatus = allowInvalidPriceStatus;
            CancelDepartureTimeLimit = cancelDepartureTimeLimit;
            SeatAssignmentTimeLimit = seatAssignmentTimeLimit;
            AllowUpgrade = allowUpgrade;
            AllowCreateAdhocConnect = allowCreateAdhocConnect;
            MinimumTimeBetweenFlightsEnforcement = minimumTimeBetweenFlightsEnforcement;
            UpgradeDepartureTimeLimit = upgradeDepartureTimeLimit;
            UpgradeCabinStartOffset = upgradeCabinStartOffset;
            // This is kept apart from MinimumTimeBetweenFlightsEnforcement further down, so
            // setting a minimum gap does not by itself switch its enforcement on.
            MinimumTimeBetweenFlights = minimumTimeBetweenFlights;
            ModifyPassiveSegmentTimes = modifyPassiveSegmentTimes;
            AllowSellOfFlightOverlap = allowSellOfFlightOverlap;
            // Unlike the day counts, this is an absolute date limit for availability.
            AvailabilityMaxDate = availabilityMaxDate;
        }

        [JsonProperty(PropertyName = "availabilityDepartureTimeLimit")]
        public string AvailabilityDepartureTimeLimit { get; set; }

        [JsonProperty(PropertyName = "availabilityMaxDaysOut")]
        public string AvailabilityMaxDaysOut { get; set; }

        [JsonProperty(PropertyName = "sellDepartureTimeLimit")]
        public string SellDepartureTimeLimit { get; set; }

        [JsonProperty(PropertyName = "availableSpaceDisplayMax")]
        public int? AvailableSpaceDisplayMax { get; set; }

        [JsonProperty(PropertyName = "flightTimeChangeToleranceMinutes")]
        public int? FlightTimeChangeToleranceMinutes { get; set; }

        [JsonProperty(PropertyName = "viewCapacity")]
        public bool? ViewCapacity { get; set; }

        [JsonProperty(PropertyName = "viewLidSold")]
        public bool? ViewLidSold { get; set; }

        [JsonProperty(PropertyName = "viewSsrAvailability")]
        public bool? ViewSsrAvailability { get; set; }

        [JsonProperty(PropertyName = "viewManifestControl")]
        public string ViewManifestControl { get; set; }

        [JsonProperty(PropertyName = "adHocFlightControl")]
        public string AdHocFlightControl { get; set; }

        /// <summary>
        /// Gets or sets allow sell overbook
        /// </summary>
        [JsonProperty(PropertyName = "allowSellOverbook")]
        public string AllowSellOverbook { get; set; }

        /// <summary>
        /// Gets or sets allow move overbook
        /// </summary>
        [JsonProperty(PropertyName = "allowMoveOverbook")]
        public string AllowMoveOverbook { get; set; }

        /// <summary>
        /// Gets or sets allow upgrade overbook
        /// </summary>
        [JsonProperty(PropertyName = "allowUpgradeOverbook")]
        public string AllowUpgradeOverbook { get; set; }

        [JsonProperty(PropertyName = "allowSplitJourneyMoves")]
        public bool? AllowSplitJourneyMoves { get; set; }

        /// <summary>
        /// Gets or sets allow move
        /// </summary>
        [JsonProperty(PropertyName = "allowMove")]
        public string AllowMove { get; set; }

        [JsonProperty(PropertyName = "moveByMaximumClassAvailability")]
        public bool? MoveByMaximumClassAvailability { get; set; }

        /// <summary>
        /// Gets or sets only display flights in move availability response that has the same origin and 
        /// destination as original flight
        /// </summary>
        [JsonProperty(PropertyName = "requireSameCityPairOnMoves")]
        public bool? RequireSameCityPairOnMoves { get; set; }

        /// <summary>
        /// MaxMoveDaysForward and MaxMoveDaysBack give the move window in each direction as
        /// strings, so both need parsing before use.
        /// </summary>
        [JsonProperty(PropertyName = "maxMoveDaysForward")]
        public string MaxMoveDaysForward { get; set; }

        [JsonProperty(PropertyName = "maxMoveDaysBack")]
        public string MaxMoveDaysBack { get; set; }

        [JsonProperty(PropertyName = "daysBeforeIrop")]
        public string DaysBeforeIrop { get; set; }

        /// <summary>
        /// Gets or sets value true allows an agent to override of the fare amount being sold
        /// </summary>
        [JsonProperty(PropertyName = "allowFareOverride")]
        public bool? AllowFareOverride { get; set; }

        /// <summary>
        /// Gets or sets value true allows an agent to override a fare amount when a flight is closed.  If 
        /// false, flights in a closed state will not allow fare override
        /// </summary>
        [JsonProperty(PropertyName = "allowClosedFlightFareOverride")]
        public bool? AllowClosedFlightFareOverride { get; set; }

        /// <summary>
        /// Gets or sets value true allows a user to override a fare amount on the move flight during reservation 
        /// divide
        /// </summary>
        [JsonProperty(PropertyName = "allowFareOverrideDuringDivide")]
        public bool? AllowFareOverrideDuringDivide { get; set; }

        [JsonProperty(PropertyName = "allowIgnoreRestrictions")]
        public bool? AllowIgnoreRestrictions { get; set; }

        [JsonProperty(PropertyName = "allowInvalidPriceStatus")]
        public bool? AllowInvalidPriceStatus { get; set; }

        [JsonProperty(PropertyName = "cancelDepartureTimeLimit")]
        public string CancelDepartureTimeLimit { get; set; }

        [JsonProperty(PropertyName = "seatAssignmentTimeLimit")]
        public string SeatAssignmentTimeLimit { get; set; }

        /// <summary>
        /// Gets or sets value true allows agents to process upgrade
        /// </summary>
        [JsonProperty(PropertyName = "allowUpgrade")]
        public bool? AllowUpgrade { get; set; }

        /// <summary>
        /// Gets or sets value true allows an agent to create an ad hoc connecting flight while moving
        /// </summary>
        [JsonProperty(PropertyName = "allowCreateAdhocConnect")]
        public bool? AllowCreateAdhocConnect { get; set; }

        [JsonProperty(PropertyName = "minimumTimeBetweenFlightsEnforcement")]
        public bool? MinimumTimeBetweenFlightsEnforcement { get; set; }

        [JsonProperty(PropertyName = "upgradeDepartureTimeLimit")]
        public string UpgradeDepartureTimeLimit { get; set; }

        [JsonProperty(PropertyName = "upgradeCabinStartOffset")]
        public string UpgradeCabinStartOffset { get; set; }

        /// <summary>
        /// Gets or sets minimum time between flights.
        /// </summary>
        [JsonProperty(PropertyName = "minimumTimeBetweenFlights")]
        public string MinimumTimeBetweenFlights { get; set; }

        /// <summary>
        /// Gets or sets allow modification to passive sold segments departure and arrival times when a 
        /// flight's exact departure time has changed
        /// </summary>
        [JsonProperty(PropertyName = "modifyPassiveSegmentTimes")]
        public bool? ModifyPassiveSegmentTimes { get; set; }

        [JsonProperty(PropertyName = "allowSellOfFlightOverlap")]
        public bool? AllowSellOfFlightOverlap { get; set; }

        /// <summary>
        /// This property uses the default Newtonsoft date handling, since the attribute sets no
        /// converter.
        /// </summary>
        [JsonProperty(PropertyName = "availabilityMaxDate")]
        public DateTime? AvailabilityMaxDate { get; set; }

    }
}
