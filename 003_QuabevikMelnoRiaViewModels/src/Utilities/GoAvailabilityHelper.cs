/*
 * Turns flight-search JSON responses into an AvailabilityModel and merges it into the shared
 * BookingManager state. ParseAndLoad chooses between two paths. ParseAvailability handles a plain
 * search. ParseLowFareAvailability handles a multi-day search and first fills per-trip low-fare
 * lists from lowFareDateMarkets. Both then call ParseTripData, which builds Trips, FlightDates and
 * Flights through GoParseTripJourneysAvailable and GOParseFlightData, and then
 * UpdateBookingManagerInformation. That method filters flights by SSR nest code and either stores
 * the model or merges it into the existing one. The Application property "SelectedTrip" and
 * GoBookingModel's multi-city list decide how many low-fare slots are made and how markets are
 * matched to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.Utilities
{
    public class GoAvailabilityHelper : AvailabilityHelper
    {
          /// <summary>
          /// Sets the currency from the selected origin station, then drops flights without enough
          /// OPTC seats when a discount code applies. If no availability is held yet, this model
          /// becomes the shared one. Otherwise each incoming trip whose Origin and Destination
          /// match an existing trip has its FlightDates unioned into that trip, and an unmatched
          /// trip is appended.
          /// </summary>
          public override void UpdateBookingManagerInformation(AvailabilityModel availability)
        {
            availability.BookingCurrencyCode = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
            // Filtering runs before storing or merging, so the shared availability only ever
            // receives already filtered flights.
            FilterAvailabilityBySsrNestedCode(availability, _ssrNestCodesForFilter);

            if (BookingManager.Instance.Availability == null)
            {
                var selectedTrip = Application.Current.Properties["SelectedTrip"] as string;
                var originStation = new Station();
                if (selectedTrip == "MultiCity")
                    ResourcesManager.Instance.Stations.FirstOrDefault(arg =>
                        arg.IATACode == GoBookingModel.Instance.ListofMultiCity[0].OriginStation.IATACode);
                else
                    ResourcesManager.Instance.Stations.FirstOrDefault(arg =>
                        arg.IATACode == BookingManager.Instance.Booking.SelectedOriginStation.IATACode);

                availability.BookingCurrencyCode = BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode;
                BookingManager.Instance.Availability = availability;
            }

            else
            {

                // Nothing is merged when the incoming Trips or the held Trips are null.
                if (availability?.Trips != null)
                {
                    var instance = BookingManager.Instance;
                    foreach (var availTrip in availability.Trips)
                    {
                        if (instance.Availability?.Trips != null)
                        {

                            if (instance.Availability.Trips.Count > 0 &&
                                instance.Availability.Trips.Count(t =>
                                    t.Destination == availTrip.Destination && t.Origin == availTrip.Origin) > 0)
                            {
                                foreach (var t in instance.Availability.Trips)
                                {

                                    if (t.Destination == availTrip.Destination && t.Origin == availTrip.Origin)

                                    {
                                        // Union keeps the existing dates first and adds only
                                        // incoming dates whose DepartureDate is new. For an
                                        // existing 10:00 date and incoming dates at 10:00 and
                                        // 14:00, only the 14:00 date is added, so the flights of
                                        // the held 10:00 date are kept as they were.
                                        t.FlightDates = t.FlightDates.Union(availTrip.FlightDates, new FlightDateComparer()).ToList();
                                    }
                                }
                            }
                            else
                            {
                                // The incoming Trip object itself is added to the shared list.
                                instance.Availability.Trips.Add(availTrip);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nest codes a leg SSR must carry for its flight to survive
        /// FilterAvailabilityBySsrNestedCode.
        /// </summary>
        private readonly List<string> _ssrNestCodesForFilter = new List<string> {"OPTC"};
        
        /// <summary>
        /// Treats two FlightDates as equal when their DepartureDate values match, ignoring their
        /// flights; GetHashCode uses the same value, as Union requires.
        /// </summary>
        private class FlightDateComparer : IEqualityComparer<FlightDate>
        {
            public bool Equals(FlightDate p1, FlightDate p2)
            {
                return  p1.DepartureDate == p2.DepartureDate;
            }

            public int GetHashCode(FlightDate p)
            {
                return p.DepartureDate.GetHashCode();
            }
        }
        
        /// <summary>
        /// Runs only when the code list is non-empty and the booking's DiscountCode is in
        /// PassengerDiscountCode.AllCodes. A flight is kept only if every leg has an SSR with a
        /// listed nest code and Available at least the adult count; with 2 adults, a leg offering
        /// OPTC with Available 1 removes the flight. Null Legs, or a leg with no LegSsrs, drops the
        /// flight, while an empty Legs list passes TrueForAll.
        /// </summary>
        private void FilterAvailabilityBySsrNestedCode(AvailabilityModel availability, List<string> ssrNestCodes)
        {
            if (ssrNestCodes == null || ssrNestCodes.Count == 0 ||
                !PassengerDiscountCode.AllCodes.Contains(BookingManager.Instance.Booking.DiscountCode))
                return;
            
            availability?.Trips?.ForEach(trip =>
            {
                trip?.FlightDates?.ForEach(date =>
                {
                    var newFlights = new List<Flight>();
                    date?.Flights?.ForEach(flight =>
                    {
                        var minAvailableCount = BookingManager.Instance.Booking.AdultCount;
                        if (flight?.Legs?.TrueForAll(leg =>
                                leg.LegSsrs?.Items?.Exists(legSsr =>
                                    ssrNestCodes.Contains(legSsr.SsrNestCode) && legSsr.Available >= minAvailableCount) ==
                                true) == true)
                        {
                            newFlights.Add(flight);
                        }
                    });
                    // The list is replaced even when empty, so a date can remain in its trip with
                    // no flights.
                    if (date != null)
                        date.Flights = newFlights;
                });
            });
        }

        /// <summary>
        /// Builds one Trip per element of "trips", each with a single FlightDate, and appends it to
        /// availabilityModel.Trips. The fare dictionary from ParseFaresAvailable is shared by every
        /// journey of every trip.
        /// </summary>
        public override void ParseTripData(AvailabilityModel availabilityModel, JToken simpleSearchObject)
        {
            // Uses simple shop
            var faresAvailableSimpleSearch = ParseFaresAvailable(simpleSearchObject);

            if (simpleSearchObject.HasValues)
            {
                foreach (var tripJsonObject in simpleSearchObject["trips"])
                {
                    var tripToAdd = new Trip
                    {
                        Destination = tripJsonObject["destination"].ToString(),
                        Origin = tripJsonObject["origin"].ToString()
                    };
                    GoParseTripJourneysAvailable(tripToAdd, availabilityModel, tripJsonObject, faresAvailableSimpleSearch);
                    availabilityModel.Trips.Add(tripToAdd);
                }
                // When the return date equals the departure date, the first Trip instance is
                // appended again, so it sits at index 0 and at the end. With no parsed trips,
                // indexing [0] throws.
                if(BookingManager.Instance.Booking.ReturnDate.Equals(BookingManager.Instance.Booking.DepartureDate))
                {
                    var element = availabilityModel.Trips[0] as Trip;
                    availabilityModel.Trips.Add(element);
                }
            }
        }
        
        /// <summary>
        /// Collects every journey of one trip into a single FlightDate and adds it to tripToAdd;
        /// journeys for which GOParseFlightData returns null are skipped.
        /// </summary>
        public void GoParseTripJourneysAvailable(Trip tripToAdd, AvailabilityModel availabilityModel,
            JToken tripJsonObject, Dictionary<string, Fare> faresAvailableSimpleSearch)
        {
            var journeysAvailableToken = tripJsonObject["journeysAvailable"];
            // The date of the first journey labels the whole FlightDate. An empty
            // journeysAvailable array or a failed parse leaves DateTime.MinValue.
            var flightDateDate = DateTime.MinValue;
            if (journeysAvailableToken.HasValues)
                DateTime.TryParse(journeysAvailableToken[0]["designator"]["departure"].ToString(), out flightDateDate);
            var flightDate = new FlightDate {DepartureDate = flightDateDate};

            foreach (var journeyAvailableJson in journeysAvailableToken)
            {
                DateTime.TryParse(journeyAvailableJson["designator"]["departure"].ToString(), out var flightDepartureDate);
                var flight = GOParseFlightData(journeyAvailableJson, faresAvailableSimpleSearch);
                if (flight == null) continue;
                flightDate.Flights.Add(flight);
                
            }
            tripToAdd.FlightDates.Add(flightDate);
        }

        /// <summary>
        /// With isMultiDaySearch true, simpleLowFareContent must not be null, because
        /// ParseLowFareAvailability indexes it at once.
        /// </summary>
        public override bool ParseAndLoad(JObject simpleSearchContent, JObject simpleLowFareContent = null, bool isMultiDaySearch = false)
        {
            if (!isMultiDaySearch)
            {
                return ParseAvailability(simpleSearchContent);
            }

            return ParseLowFareAvailability(simpleSearchContent, simpleLowFareContent);
        }

        /// <summary>
        /// Creates one empty low-fare list per multi-city leg, or exactly two (outbound, return)
        /// otherwise, so ParseLowFareData can index them by trip position. It then parses low
        /// fares, trip data and shared state in that order, and returns true whenever it completes.
        /// </summary>
        public bool ParseLowFareAvailability(JObject simpleSearchContent, JObject simpleLowFareContent)
        {
            // Uses low fare search
            var lowFareContent = simpleLowFareContent["data"];
            var simpleSearchContentInformation = simpleSearchContent["data"];

            var availabilityModel = new AvailabilityModel();
            List<TripPlaces> tripCountInformation = GoBookingModel.Instance.ListofMultiCity;
            availabilityModel.LowFareAvailability = new List<List<LowFareItem>>();
            if(Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
            {
                foreach (var x in tripCountInformation)
                {
                    availabilityModel.LowFareAvailability.Add(new List<LowFareItem>());
                }
            }
            else
            {
                availabilityModel.LowFareAvailability = new List<List<LowFareItem>>
                {
                    new List<LowFareItem>(),
                    new List<LowFareItem>()
                };
            }

            // This currency is later overwritten by UpdateBookingManagerInformation with the
            // selected origin station's currency code.
            availabilityModel.BookingCurrencyCode = lowFareContent["currencyCode"].ToString();

            ParseLowFareData(availabilityModel, lowFareContent);
            ParseTripData(availabilityModel, simpleSearchContentInformation);
            UpdateBookingManagerInformation(availabilityModel);
            return true;
        }
        
        /// <summary>
        /// Builds a Flight from one journey: times, legs of all segments, a designator string and
        /// the matching fares. Returns null when GoHelper.FindCharterFlight flags the first
        /// segment's flight number, which drops the whole journey.
        /// </summary>
        public Flight GOParseFlightData(JToken journeyAvailableJson, Dictionary<string, Fare> faresAvailableSimpleSearch)
        {
            var faresAvailable = journeyAvailableJson["fares"];
            var flight = new Flight
            {
                SellKey = journeyAvailableJson["journeyKey"].ToString(),
                Origin = journeyAvailableJson["designator"]["origin"].ToString(),
                Destination = journeyAvailableJson["designator"]["destination"].ToString()
            };
            // A failed parse leaves DateTime.MinValue in STA or STD.
            DateTime.TryParse(journeyAvailableJson["designator"]["arrival"].ToString(), out var STA);
            DateTime.TryParse(journeyAvailableJson["designator"]["departure"].ToString(), out var STD);
            flight.StandardTimeOfArrival = STA;
            flight.StandardTimeOfDeparture = STD;

            var flightDesignators = string.Empty;
            var bookingHelper = new BookingServiceHelper();
            for (var i = 0; i < journeyAvailableJson["segments"].Children().Count(); i++)
            {
                var segment = journeyAvailableJson["segments"][i];
                var carrierCode = segment["identifier"]["carrierCode"].ToString();
                var flrNumber = segment["identifier"]["identifier"].ToString();
                var opSuffix = segment["identifier"]["opSuffix"].ToString();
                var legs = bookingHelper.ParseLegs(segment);

                // Only the first segment is checked for charter. Designators are carrier, space,
                // number and suffix, comma-separated; segments XY 123 and XY 45 with empty
                // suffixes give "XY 123, XY 45".
                if (flightDesignators == string.Empty)
                {
                    flightDesignators = carrierCode + " " + flrNumber + opSuffix;
                    if(GoHelper.FindCharterFlight(flrNumber, BookingManager.Flows.Booking))
                        return null;
                }
                else
                {
                    flightDesignators = flightDesignators + ", " + carrierCode + " " + flrNumber + opSuffix;
                }

                flight.Legs.AddRange(legs);
            }

            flight.FlightDesignators = flightDesignators;
            flight.JourneyFlightType = journeyAvailableJson["flightType"].ToObject<FlightType>();

            // Fares with a null Key or no match in the search-wide dictionary are skipped. A
            // missing key yields a default pair whose Value is null. SellKey and RemainingSeats
            // are written on the shared Fare entry before Clone, so that entry keeps the values of
            // the last journey that used it.
            var faresAvailableJObject = faresAvailable.ToObject<Dictionary<string, SimpleFare>>();
            foreach (var simpleFareItem in faresAvailableJObject)
            {
                if (simpleFareItem.Value?.Key == null) continue;
                var simpleFareKey = simpleFareItem.Value.Key;
                var fareAvailable = faresAvailableSimpleSearch.FirstOrDefault(fare => simpleFareKey.Equals(fare.Key));
                if (fareAvailable.Value == null) continue;
                fareAvailable.Value.SellKey = simpleFareKey;
                fareAvailable.Value.RemainingSeats = simpleFareItem.Value.AvailableCount;

                var fareAvailableCopy = fareAvailable.Clone();
                flight.Fares.Add(fareAvailableCopy.Value);
            }
            return flight;
        }
        
        /// <summary>
        /// Deserializes the whole market token straight into a LowFareItem.
        /// </summary>
        public override LowFareItem ParseLowFareItem(JToken lowFareDateMarket)
        {
           return lowFareDateMarket.ToObject<LowFareItem>();
        }

        /// <summary>
        /// For multi-city, list i gathers markets whose origin and destination match leg i
        /// case-insensitively and whose departureDate lies between LowFareBeginDate.Date and
        /// LowFareEndDate.Date. A date already in list i is skipped. With a window from the 3rd to
        /// the 9th, a market on the 10th is excluded.
        /// </summary>
        private void ParseLowFareData(AvailabilityModel availabilityModel, JToken lowFareJsonObject)
        {
            var lowFareJArray = lowFareJsonObject["lowFareDateMarkets"];
            if (Application.Current.Properties["SelectedTrip"] as string == "MultiCity")
            {
                for (var i = 0; i < GoBookingModel.Instance.ListofMultiCity.Count; i++)
                {
                    foreach (var lowFareDateMarket in lowFareJArray)
                    {
                        if (string.Equals(GoBookingModel.Instance.ListofMultiCity[i].OriginStation.IATACode,
                            lowFareDateMarket["origin"].ToString(), StringComparison.OrdinalIgnoreCase) &&
                            string.Equals(GoBookingModel.Instance.ListofMultiCity[i].DestinationStation.IATACode,
                            lowFareDateMarket["destination"].ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            if(GoBookingModel.Instance.ListofMultiCity[i].LowFareBeginDate.Date <= DateTime.Parse(lowFareDateMarket["departureDate"].ToString()))
                                if(GoBookingModel.Instance.ListofMultiCity[i].LowFareEndDate.Date >= DateTime.Parse(lowFareDateMarket["departureDate"].ToString()))
                            if (!availabilityModel.LowFareAvailability[i].Any(x =>
                                x.DepartureDate == ParseLowFareItem(lowFareDateMarket)?.DepartureDate))
                                availabilityModel.LowFareAvailability[i].Add(ParseLowFareItem(lowFareDateMarket));
                        }
                    }
                }
            }
            else
            {
                var originCode = BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode;
                var destinationCode = BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode;

                // If either of these values are null there is no point continuing
                if (originCode == null || destinationCode == null)
                {
                    return;
                }

                // Markets leaving the booking origin go to list 0 and markets leaving the
                // destination go to list 1. A market's own destination is not checked, and
                // duplicates are not removed here.
                foreach (var lowFareDateMarket in lowFareJArray)
                {
                    if (string.Equals(originCode, lowFareDateMarket["origin"].ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        availabilityModel.LowFareAvailability[0].Add(ParseLowFareItem(lowFareDateMarket));
                    }

                    if (string.Equals(destinationCode, lowFareDateMarket["origin"].ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        availabilityModel.LowFareAvailability[1].Add(ParseLowFareItem(lowFareDateMarket));
                    }
                }
            }
        }


        /// <summary>
        /// Returns false only for null content; otherwise it parses "data" into a fresh model,
        /// pushes it into BookingManager, and returns true.
        /// </summary>
        public bool ParseAvailability(JObject content)
        {
            if (content != null)
            {
                var simpleSearchContent = content["data"];

                var availabilityModel = new AvailabilityModel();

                ParseTripData(availabilityModel, simpleSearchContent);
                UpdateBookingManagerInformation(availabilityModel);
                return true;
            }
            return false;
        }

    }
}
