/*
 * Models a journey for the view layer: stations, standard times and flight type, several of them
 * reachable through alias properties that share one backing value, plus segments, passenger groups
 * and seat data. The computed properties turn this data into display text. They look up stations
 * by IATA code in ResourcesManager.Instance.Stations and read server time and check-in journeys
 * from BookingManager.Instance, so those must be loaded before the getters give useful results.
 * Segment data can come from Segments, SegmentsList or SeatSegmentKeys, and each getter uses its
 * own order among them. Journeys wraps a list of Journey items.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using JourneyMove = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.JourneyMove;
using TransportationDesignator = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TransportationDesignator;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Base journey model, which CheckInJourney extends.
    /// </summary>
    public class Journey
    {
        /// <summary>
        /// The terminal getters write these on every read and rebuild the text each time instead of
        /// reading it back.
        /// </summary>
        private string _DestinationCityTerminal;
         private string _OriginCityTerminal;
        /// <summary>
        /// Starts PaxGroups empty and Segments as an empty Segments object. HasDepartedFlight reads
        /// Segments.Items without a null check on Segments, so it depends on this default.
        /// </summary>
        public Journey()
        {
            PaxGroups = new List<PaxGroup>();
            Segments = new Segments();
        }
        public string ArrivalStation { get; set; }

        [Obsolete]
        public int ArrivalDateChangeAmount { get; set; }
        [Obsolete]
        public string ArrivalDateChangeSign { get; set; }

        /// <summary>
        /// This is an alias for ArrivalStation, so both names read and write one value.
        /// </summary>
        public string Destination
        {
            get
            {
                return ArrivalStation;
            }
            set
            {
                ArrivalStation = value;
            }
        }
        /// <summary>
        /// This is an alias for DepartureStation, so both names read and write one value.
        /// </summary>
        public string Origin
        {
            get
            {
                return DepartureStation;
            }
            set
            {
                DepartureStation = value;
            }
        }
        public string DepartureStation { get; set; }

        /// <summary>
        /// This is an alias for the string JourneyFlightType, serialized as flightType. It is
        /// separate from the FlightType enum property below.
        /// </summary>
        public string JourneyType
        {
            get
            {
                return JourneyFlightType;
            }
            set
            {
                JourneyFlightType = value;
            }
        }
        [JsonProperty("flightType")]
        public string JourneyFlightType { get; set; }
        public bool NotForGeneralUser { get; set; }

        /// <summary>
        /// StandardTimeOfArrival and ArrivalDate both alias STA, and StandardTimeOfDeparture and
        /// DepartureDate both alias STD, so setting any one of them changes its partners.
        /// </summary>
        public DateTime StandardTimeOfArrival
        {
            get
            {
                return STA;
            }
            set
            {
                STA = value;
            }
        }
        public DateTime STA { get; set; }
        public DateTime STD { get; set; }

        public DateTime StandardTimeOfDeparture
        {
            get
            {
                return STD;
            }
            set
            {
                STD = value;
            }
        }
        public DateTime DepartureDate
        {
            get
            {
                return STD;
            }
            set
            {
                STD = value;
            }
        }
        public DateTime ArrivalDate
        {
            get
            {
                return STA;
            }
            set
            {
                STA = value;
            }
        }

        public List<SSRGroup> SSRGroups { get; set; }

        public decimal SeatFees { get; set; }
        [Obsolete("Should not be used calculate duration in the ViewModel")]
        public string Duration
        {
            get
            {
                // Converts both local standard times to UTC with each station's time zone before
                // subtracting. If a station code has no match, the info is null, the dereference
                // throws, and the catch returns an empty string instead of the N/A that
                // Flight.Duration gives.
                try
                {
                    var departureInfo = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Origin);
                    var arrivalInfo = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Destination);
                    DateTime departureTime = TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, departureInfo.TimeZoneCode);
                    DateTime arrivalTime = TimeZoneHelper.ConvertToUtc(StandardTimeOfArrival, arrivalInfo.TimeZoneCode);
                    TimeSpan duration = (arrivalTime - departureTime);
                    return duration.Hours + "h " + duration.Minutes + "m";
                }
                catch { }
                return string.Empty;
            }
        }
        public virtual ILegInfoViewModel LegInfo { get; set; }
        public string RecordLocator { get; set; }
        public decimal SeatFeesTaxes { get; set; }
        /// <summary>
        /// This is serialized as journeyKey.
        /// </summary>
        [JsonProperty("journeyKey")]
        public string SellKey { get; set; }
        public int Stops { get; set; }

        /// <summary>
        /// Not serialized. When set, it drives the terminal getters and is the second source for
        /// FlightDesignators.
        /// </summary>
        [JsonIgnore]
        public List<Segment> SegmentsList { get; set; }
        public List<SeatSegmentKey> SeatSegmentKeys { get; set; }
        public FlightType FlightType { get; set; }
        public TransportationDesignator Designator { get; set; }
        public JourneyMove Move { get; set; }
        public string FlightDesignators
        {
            get
            {
                // Takes designators from the first source that is not null: Segments.Items with
                // the operational suffix, then SegmentsList without it, then the designator
                // strings in SeatSegmentKeys.
                string tmp = string.Empty;
                if (this.Segments?.Items != null)
                {
                    foreach (Segment segment in this.Segments.Items)
                    {
                        if (tmp == string.Empty)
                        {
                            // Each entry is carrier, a space, number and suffix, joined by a comma
                            // and a space. Two segments XX 12 and XX 34 with no suffix give "XX
                            // 12, XX 34".
                            tmp = segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber+segment.FlightDesignator.OpSuffix;
                        }
                        else
                        {
                            tmp = tmp + ", " + segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber + segment.FlightDesignator.OpSuffix;
                        }

                    }
                    // Returned even when the list is empty, so the later sources are read only
                    // when Segments or its Items is null.
                    return tmp;
                }
                else
                {
                    if (SegmentsList != null)
                    {
                        foreach (Segment segment in SegmentsList)
                        {
                            if (tmp == string.Empty)
                            {
                                // This source leaves out the suffix.
                                tmp = segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber;
                            }
                            else
                            {
                                tmp = tmp + ", " + segment.FlightDesignator.CarrierCode + " " + segment.FlightDesignator.FlightNumber;
                            }
                        }
                        return tmp;
                    }
                    else
                    {
                        if (SeatSegmentKeys != null)
                        {
                            foreach (SeatSegmentKey key in SeatSegmentKeys)
                            {
                                if (tmp == string.Empty)
                                {
                                    // Seat keys already hold a whole designator, and they are
                                    // joined by a comma with no space.
                                    tmp = key.flightDesignator;
                                }
                                else
                                {
                                    tmp = tmp + "," + key.flightDesignator;
                                }
                            }
                            return tmp;
                        }
                    }
                    // Gives an empty string when no source is set.
                    return tmp;
                }
            }
        }
        public bool HasDepartedFlight
        {
            get
            {
               // Relies on Segments being non-null, as the constructor sets it. A null Items list
               // means no segments, so the result is false.
               var mySegments = this.Segments.Items;
                if (mySegments == null)
                    return false; // no segment, no departures...

                // A segment counts as departed when the server's UTC time is later than its
                // departure converted to UTC by origin station code. If BookingManager.Instance or
                // its ServerInfo is null, the lifted comparison is false for every segment, so the
                // result is false.
                return mySegments.Any(w => (BookingManager.Instance?.ServerInfo?.ServerTimeUtc > TimeZoneHelper.ConvertToUtcByStationCode(w?.StandardTimeOfDeparture, w?.Origin)));
            }
        }
        public virtual string OriginCityName
        {
            get
            {
                if (this.Origin != null)
                {
                    // Gives the display name of the station matching Origin, or null when no
                    // station matches. N/A is returned only when Origin itself is null.
                    return (ResourcesManager.Instance.Stations.FirstOrDefault(u => u.IATACode == this.Origin))?.DisplayName;
                }
                return "N/A";
            }
        }
        public virtual string DestinationCityName
        {
            get
            {
                if (this.Destination != null)
                {
                    return (ResourcesManager.Instance.Stations.FirstOrDefault(u => u.IATACode == this.Destination))?.DisplayName;
                }
                return "N/A";
            }
        }
        public virtual string OriginCityTerminal// (T4)
        {
            get
            {
                if (this.SegmentsList != null)
                {
                    // With SegmentsList set, takes the first segment leaving from Origin and that
                    // segment's first leg leaving from Origin, then formats the leg's
                    // DepartureTerminal. A terminal "4" gives " (T4)", and a null terminal gives
                    // an empty string.
                    var legs = this.SegmentsList.FirstOrDefault(u => u.Origin == Origin).LegItems.Items.FirstOrDefault(u => u.Origin == Origin);
                    var leg = legs.LegInfo.DepartureTerminal;
                    _OriginCityTerminal = " (T" + leg + ")";
                    return _OriginCityTerminal = (leg != null) ? _OriginCityTerminal : string.Empty;
                }
                else if (SegmentsList == null)
                {
                    // Without SegmentsList, looks for a check-in journey in the current booking
                    // whose nested journey has the same origin city name and has segments.
                    if (MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault(x => x.Journey.OriginCityName == this.OriginCityName)?.Journey?.Segments?.Items?.Any() == true)
                    {
                        var segmentItems = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault(x => x.Journey.OriginCityName == this.OriginCityName)?.Journey.Segments;
                        // The segment is chosen by Origin, but its first leg is taken whatever
                        // that leg's origin is.
                        var legItems = segmentItems.Items.FirstOrDefault(u => u.Origin == Origin).LegItems;

                        if (legItems?.Items?.Any() ?? false)
                        {
                            var leg = legItems.Items?.FirstOrDefault();
                            if (leg?.LegInfo != null)
                            {
                                // Only a terminal that passes GoHelper.CheckNullString with false
                                // is formatted. Otherwise the getter falls through to the empty
                                // string.
                                if (Quabevik.MelnoRia.Services.Helpers.GoHelper.CheckNullString(leg?.LegInfo?.DepartureTerminal, false))
                                {
                                    string terminal = leg.LegInfo.DepartureTerminal;
                                    _OriginCityTerminal = " (T" + terminal + ")";
                                    return _OriginCityTerminal = (terminal != null) ? _OriginCityTerminal : string.Empty;
                                }
                            };
                        }
                    }
                }
                return "";

            }
        }
        public virtual string DestinationCityTerminal
        {
            //(T4)
            get
            {
                // Works like OriginCityTerminal but matches segment and leg by Destination and
                // formats the leg's ArrivalTerminal, so an arrival terminal "2" gives " (T2)".
                if (this.SegmentsList != null)
                {
                    var legs = this.SegmentsList.FirstOrDefault(u => u.Destination == Destination).LegItems.Items.FirstOrDefault(u => u.Destination == Destination);
                    var leg = legs.LegInfo.ArrivalTerminal;
                    _OriginCityTerminal = " (T" + leg + ")";
                    return _OriginCityTerminal = (leg != null) ? _OriginCityTerminal : string.Empty;
                }
                else if (this.SegmentsList == null)
                {
                    // The check-in journey is still matched by OriginCityName. Inside it the
                    // segment is chosen by Destination and its first leg is used.
                    if (MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault(x => x.Journey.OriginCityName == this.OriginCityName)?.Journey?.Segments?.Items?.Any() == true)
                    {
                        var segmentItems = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.BookingDetail.CheckInJourneys.FirstOrDefault(x => x.Journey.OriginCityName == this.OriginCityName)?.Journey.Segments;
                        var legItems = segmentItems.Items.FirstOrDefault(u => u.Destination == Destination).LegItems;

                        if (legItems?.Items?.Any() ?? false)
                        {
                            var leg = legItems.Items?.FirstOrDefault();
                            if (leg?.LegInfo != null)
                            {
                                if (Quabevik.MelnoRia.Services.Helpers.GoHelper.CheckNullString(leg?.LegInfo?.ArrivalTerminal, false))
                                {
                                    string terminal = leg.LegInfo.ArrivalTerminal;
                                    _DestinationCityTerminal = " (T" + leg.LegInfo.ArrivalTerminal + ")";
                                    return _DestinationCityTerminal = (terminal != null) ? _DestinationCityTerminal : string.Empty;
                                }
                            };
                        }
                    }
                }
                return "";
            }
        }
        
        /// <summary>
        /// Not serialized. HasDepartedFlight, FlightDesignators and the subclass's computed
        /// properties read from it.
        /// </summary>
        [JsonIgnore]
        public Segments Segments { get; set; }

        public List<PaxGroup> PaxGroups { get; set; }


    }



    /// <summary>
    /// Wraps a list of journeys. Items is not initialized, so it stays null until it is set.
    /// </summary>
    public class Journeys
    {
        public List<Journey> Items { get; set; }
    }
}
