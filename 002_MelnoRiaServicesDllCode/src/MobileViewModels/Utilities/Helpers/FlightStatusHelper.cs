/*
 * Converts trip-info inventory journeys and optional travel statuses into FlightInfo objects, then
 * publishes them on FlightStatusManager. Every leg becomes a FlightFollowingInfo, enriched with
 * the status whose flight identity and scheduled departure match. Each journey is also rebuilt as
 * an InventoryJourney with segments, legs, stations and a flight type. The new list replaces
 * FlightInfoData only after every journey converts. Any exception is reported and yields false,
 * leaving the earlier data in place.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
    using MelnoRia.Services.DllCode.MobileServices.Models;
    using MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info;
    using MelnoRia.Services.DllCode.MobileViewModels.Models;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Newtonsoft.Json.Linq;
    using Quabevik.MelnoRia.Services.Helpers;

    public class FlightStatusHelper
    {
        public bool ParseAndLoad(List<TripInfoSimpleInventoryJourney> inventoryJourneys, List<TravelStatus> statuses)
        {
            return this.ParseTravelInformation(inventoryJourneys, statuses);
        }

        public bool ParseTravelInformation(List<TripInfoSimpleInventoryJourney> inventoryJourneys, List<TravelStatus> statuses)
        {
            try
            {
                List<FlightInfo> flightInformationData = new List<FlightInfo>();
                // Journeys with null Segments produce no FlightInfo at all. Segments with null
                // Legs add no following entries here.
                foreach (TripInfoSimpleInventoryJourney journey in inventoryJourneys.Where(j => j.Segments != null))
                {
                    FlightInfo singleJourney = new FlightInfo
                    {
                        FlightInformationList = new List<FlightFollowingInfo>()
                    };

                    foreach (ItinerarySegment segment in journey.Segments.Where(s => s.Legs != null))
                    {
                        foreach (ItineraryLeg leg in segment.Legs)
                        {
                            // A status matches on carrier code, flight identifier and operational
                            // suffix taken from the segment, plus the scheduled departure of this
                            // particular leg. That lets each leg of a multi-leg segment find its
                            // own status. A null status field makes Equals throw, which ends in
                            // the catch below.
                            var legStatus = statuses != null ? statuses.FirstOrDefault(s => s.Identifier.CarrierCode.Equals(segment.Identifier.CarrierCode)
                                                                                       && s.Identifier.Identifier.Equals(segment.Identifier.Identifier) 
                                                                                       && s.Identifier.OpSuffix.Equals(segment.Identifier.OpSuffix) 
                                                                                       && s.TravelOperationTimes.DepartureTimes.Scheduled.Equals(leg.Designator.Departure)) : null;
                            singleJourney.FlightInformationList.Add(this.parseFlightFollowingInfo(segment, leg, legStatus));
                        }
                    }

                    singleJourney.RequestedJourney = this.parseRequestedJourney(journey);
                    flightInformationData.Add(singleJourney); 
                }

                // Assigned only after the loop finishes, so a failure midway never publishes a
                // partial list.
                FlightStatusManager.Instance.FlightInfoData = flightInformationData;
                return true;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
        }

        private FlightFollowingInfo parseFlightFollowingInfo(ItinerarySegment segment, ItineraryLeg leg, TravelStatus legStatus)
        {
            var followingInfo = new FlightFollowingInfo();
            if (segment != null)
            {
                // Only the first character of OpSuffix is kept. Null or empty gives null.
                followingInfo.FlightDesignator = new FlightDesignator
                {
                    CarrierCode = segment.Identifier?.CarrierCode,
                    FlightNumber = segment.Identifier?.Identifier,
                    OpSuffix = string.IsNullOrEmpty(segment.Identifier?.OpSuffix) ? (char?)null : segment.Identifier.OpSuffix[0]
                };
            }

            if (leg != null)
            {
                followingInfo.ArrivalStation = leg.Designator?.Destination;
                followingInfo.DepartureStation = leg.Designator?.Origin;
            }

            if (legStatus != null)
            {
                followingInfo.ActualArrivalGate = legStatus.DestinationGate?.ActualGate;
                followingInfo.ActualDepartureGate = legStatus.OriginGate?.ActualGate;
                followingInfo.ArrivalGate = legStatus.DestinationGate?.EstimatedGate;
                followingInfo.ArrivalNote = legStatus.DestinationNote;
                // Enum.Parse is case-sensitive and throws on null or unknown names. Such an
                // exception aborts the whole ParseTravelInformation call with false.
                followingInfo.ArrivalStatus = (ArrivalStatus)Enum.Parse(typeof(ArrivalStatus), legStatus.ArrivalStatus);
                followingInfo.BaggageClaim = legStatus.BaggageClaim;
                followingInfo.DepartureGate = legStatus.OriginGate?.EstimatedGate;
                followingInfo.DepartureNote = legStatus.OriginNote;
                // An estimated departure that differs from the scheduled one forces Delayed. For
                // example, scheduled 10:00 and estimated 10:20 gives Delayed. When the estimate is
                // 10:00 or absent, the reported DepartureStatus string is parsed instead.
                followingInfo.DepartureStatus = legStatus.TravelOperationTimes.DepartureTimes.Estimated.HasValue
                                                && legStatus.TravelOperationTimes.DepartureTimes.Estimated != legStatus.TravelOperationTimes.DepartureTimes.Scheduled 
                                                    ? DepartureStatus.Delayed : (DepartureStatus)Enum.Parse(typeof(DepartureStatus), legStatus.DepartureStatus);
                followingInfo.DepartureTimes = legStatus.TravelOperationTimes.DepartureTimes;
                followingInfo.LegStatus = (LegStatus)Enum.Parse(typeof(LegStatus), legStatus.Status);
                followingInfo.TailNumber = legStatus.TailNumber;
            }
                
            return followingInfo;
        }

        private InventoryJourney parseRequestedJourney(TripInfoSimpleInventoryJourney journey)
        {
            var inventoryJourney = new InventoryJourney();
            if (journey != null)
            {
                // Departure date comes from the first leg of the first segment. It is left unset
                // when any link in that chain is missing.
                DateTime? date = journey.Segments?.FirstOrDefault()?.Legs?.FirstOrDefault()?.Designator?.Departure;
                if (date.HasValue)
                {
                    inventoryJourney.TADepartureDate = date.Value;
                }

                inventoryJourney.TADepartureStation = journey.Segments?.FirstOrDefault()?.Legs?.FirstOrDefault()?.Designator?.Origin;
                inventoryJourney.TAArrivalStation = journey.Segments?.LastOrDefault()?.Legs?.LastOrDefault()?.Designator?.Destination;
                
                // Computed once, before the segment loop. When either end station is missing, the
                // loop below refills them from the legs.
                bool emptyStation = string.IsNullOrEmpty(inventoryJourney.TADepartureStation) ||
                                    string.IsNullOrEmpty(inventoryJourney.TAArrivalStation);

                inventoryJourney.BlockAllActivities = journey.BlockAllActivities;
                inventoryJourney.NotForGeneralUser = journey.NotForGeneralUse;

                if (journey.Segments != null)
                {
                    var journeyItems = new SegmentItems { Segments = new List<Segment>() };

                    foreach (ItinerarySegment segment in journey.Segments)
                    {
                        Segment journeySegment = new Segment();
                        List<ItineraryLeg> legs = segment.Legs;

                        if (legs != null && legs.Any())
                        {
                            ItineraryLeg firstLeg = legs.First();
                            ItineraryLeg lastLeg = legs.Last();

                            // Takes the origin of the first segment that has legs. If that origin
                            // is null too, a later segment is tried.
                            if (emptyStation && string.IsNullOrEmpty(inventoryJourney.TADepartureStation))
                            {
                                inventoryJourney.TADepartureStation = firstLeg.Designator?.Origin;
                            }

                            // Missing times fall back to DateTime.MinValue via new DateTime().
                            journeySegment.Std = firstLeg.Designator?.Departure ?? new DateTime();
                            journeySegment.Sta = lastLeg.Designator?.Arrival ?? new DateTime();
                            var segmentLegs = new LegItems { Items = new List<Leg>() };

                            foreach (ItineraryLeg leg in legs)
                            {
                                if (leg.Designator != null)
                                {
                                    segmentLegs.Items.Add(new Leg 
                                    { 
                                        ArrivalStation = leg.Designator.Destination, 
                                        DepartureStation = leg.Designator.Origin,
                                        Std = leg.Designator.Departure ?? new DateTime(),
                                        Sta = leg.Designator.Arrival ?? new DateTime()
                                    });

                                    // Overwritten by every leg that has a designator, so the
                                    // arrival ends as the destination of the last such leg. This
                                    // also replaces an arrival that was present when only the
                                    // departure was missing.
                                    if (emptyStation)
                                    {
                                        inventoryJourney.TAArrivalStation = leg.Designator.Destination;
                                    }

                                    
                                }
                            }

                            journeySegment.LegItems = segmentLegs;
                        }

                        // Segments without legs are still added, with no LegItems, so they count
                        // toward the journey type.
                        journeyItems.Segments.Add(journeySegment);
                    }

                    inventoryJourney.SegmentItems = journeyItems;
                    inventoryJourney.JourneyFlightType = GetJourneyType(journeyItems.Segments);
                }
            }

            return inventoryJourney;
        }

        /// <summary>
        /// Two or more segments give Connect. A single segment gives Through when it has stops and
        /// NonStop otherwise. A null or empty list gives None.
        /// </summary>
        public FlightType GetJourneyType(List<Segment> segments)
        {
            if (segments != null && segments.Count > 0)
            {
                if (segments.Count > 1)
                {
                    return FlightType.Connect;
                }

                if (segments.Count == 1)
                {
                    if (segments[0].GetNumberOfStops() > 0)
                    {
                        return FlightType.Through;
                    }

                    return FlightType.NonStop;
                }
            }

            return FlightType.None;
        }
    }
}
