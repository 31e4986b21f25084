/*
 * Turns JSON availability responses into an AvailabilityModel and merges it into the shared
 * BookingManager singleton. A plain search reads only the search payload, while a multi-day search
 * also reads a low-fare calendar payload. ParseTripData walks trips into journeys and flights,
 * matching each flight's fares against the top-level "faresAvailable" dictionary.
 * UpdateBookingManagerInformation then either installs the model as the first availability or
 * unions new flight dates into trips already stored. The booking's selected stations and dates are
 * read during parsing, so they must be set first.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class AvailabilityHelper : IAvailabilityHelper
    {
        public virtual bool ParseAndLoad(JObject simpleSearchContent, JObject simpleLowFareContent = null, bool isMultiDaySearch = false)
        {
            // The multi-day path indexes simpleLowFareContent directly, so a multi-day search
            // needs both payloads.
            return !isMultiDaySearch ? ParseAvailability(simpleSearchContent) : ParseLowFareAvailability(simpleSearchContent, simpleLowFareContent);
        }

        public bool ParseLowFareAvailability(JObject simpleSearchContent, JObject simpleLowFareContent)
        {
            var lowFareObject = simpleLowFareContent["data"];
            var simpleSearchObject = simpleSearchContent["data"];

            // Index 0 collects outbound low fares and index 1 collects return low fares; both
            // lists are created here so ParseLowFareData can add items without checking for them.
            AvailabilityModel availabilityModel = new AvailabilityModel
            {
                LowFareAvailability = new List<List<LowFareItem>> { new List<LowFareItem>(), new List<LowFareItem>() },
                BookingCurrencyCode = lowFareObject["currencyCode"].ToString()
            };


            // Low fares are parsed first, then trips, then the merge. The method returns true
            // whenever it finishes; a missing JSON node throws instead of producing false.
            ParseLowFareData(availabilityModel, lowFareObject);
            ParseTripData(availabilityModel, simpleSearchObject);
            UpdateBookingManagerInformation(availabilityModel);
            return true;
        }

        /// <summary>
        /// Returns an empty dictionary when the token has no values or no "faresAvailable" key, so
        /// later fare lookups simply find nothing.
        /// </summary>
        public Dictionary<string, Fare> ParseFaresAvailable(JToken simpleSearchObject)
        {
            var faresAvailable = new Dictionary<string, Fare>();
            if (simpleSearchObject.HasValues)
            {
                var fares = simpleSearchObject["faresAvailable"];
                if (fares != null)
                {
                    faresAvailable = fares.ToObject<Dictionary<string, Fare>>();
                }
            }
            return faresAvailable;
        }

        public virtual void ParseTripData(AvailabilityModel availabilityModel, JToken simpleSearchObject)
        {
            var faresAvailableSimpleSearch = ParseFaresAvailable(simpleSearchObject);

            // An empty "data" node leaves the model's Trips unchanged.
            if (simpleSearchObject.HasValues)
            {
                foreach (var trip in simpleSearchObject["trips"])
                {
                    Trip tripToAdd = new Trip
                    {
                        Destination = trip["destination"].ToString(),
                        Origin = trip["origin"].ToString()
                    };

                    ParseTripJourneysAvailable(tripToAdd, availabilityModel, trip, faresAvailableSimpleSearch);

                    availabilityModel.Trips.Add(tripToAdd);
                }

                // For a same-day return, the first trip object is appended a second time, so both
                // entries share one FlightDates list and one set of flights; changing one changes
                // the other.
                if (BookingManager.Instance.Booking.ReturnDate.Equals(BookingManager.Instance.Booking.DepartureDate))
                {
                    var outboundTrip = availabilityModel.Trips[0];

                    availabilityModel.Trips.Add(outboundTrip);
                }
            }
        }

        /// <summary>
        /// All journeys of a trip go into a single FlightDate dated by the first journey's
        /// departure. If that date fails to parse, DepartureDate stays at DateTime's default value,
        /// and that value then becomes the merge key.
        /// </summary>
        public void ParseTripJourneysAvailable(Trip tripToAdd, AvailabilityModel availabilityModel, JToken tripJsonObject, Dictionary<string, Fare> faresAvailableSimpleSearch)
        {
            var journeysAvailableObject = tripJsonObject["journeysAvailable"];
            System.DateTime.TryParse(journeysAvailableObject[0]["designator"]["departure"].ToString(), out var dateTime);
            FlightDate flightDateToAdd = new FlightDate()
            {
                DepartureDate = dateTime
            };

            foreach (var journeyAvailable in journeysAvailableObject)
            {
                System.DateTime.TryParse(journeyAvailable["designator"]["departure"].ToString(), out var jorneyDate);
                Flight flight = ParseFlightData(journeyAvailable, faresAvailableSimpleSearch);

                flightDateToAdd.Flights.Add(flight);
            }

            tripToAdd.FlightDates.Add(flightDateToAdd);
        }

        /// <summary>
        /// Builds a Flight from one journey: its key, stations and times, a designator string and
        /// legs from every segment, and its fares resolved through the search-level fare
        /// dictionary.
        /// </summary>
        public Flight ParseFlightData(JToken journeyAvailableJson, Dictionary<string, Fare> faresAvailableSimpleSearch)
        {
            var faresAvailableObject = journeyAvailableJson["fares"];

            Flight flight = new Flight
            {
                SellKey = journeyAvailableJson["journeyKey"].ToString(),
                Origin = journeyAvailableJson["designator"]["origin"].ToString(),
                Destination = journeyAvailableJson["designator"]["destination"].ToString()
            };
            System.DateTime.TryParse(journeyAvailableJson["designator"]["arrival"].ToString(), out var arrival);
            System.DateTime.TryParse(journeyAvailableJson["designator"]["departure"].ToString(), out var departure);
            flight.StandardTimeOfArrival = arrival;
            flight.StandardTimeOfDeparture = departure;


            var flightDesignator = string.Empty;

            BookingServiceHelper parser = new BookingServiceHelper();
            // Segments are concatenated in order. For example, XX 100 followed by XX 200 gives "XX
            // 100, XX 200", and the legs of both segments are appended to flight.Legs.
            for (int i = 0; i < journeyAvailableJson["segments"].Children().Count(); i++)
            {
                JToken segment = journeyAvailableJson["segments"][i];
                var carrier = segment["identifier"]["carrierCode"].ToString();
                var flightNumber = segment["identifier"]["identifier"].ToString();
                var legs = parser.ParseLegs(segment);

                if (flightDesignator == string.Empty)
                {
                    flightDesignator = carrier + " " + flightNumber;
                }
                else
                {
                    flightDesignator = flightDesignator + ", " + carrier + " " + flightNumber;
                }

                flight.Legs.AddRange(legs);
            }

            flight.FlightDesignators = flightDesignator;

            flight.JourneyFlightType = journeyAvailableJson["flightType"].ToObject<MobileAbstractions.Utilities.Enumerations.FlightType>();
            // Each journey fare is a SimpleFare whose Key names an entry in faresAvailable. Fares
            // with no key, or with a key absent from that dictionary, are dropped.
            var faresAvailableObjectList = faresAvailableObject.ToObject<Dictionary<string, SimpleFare>>();
            foreach (var fare in faresAvailableObjectList)
            {
                if (fare.Value?.Key != null)
                {
                    var simpleFareKey = fare.Value.Key;
                    var faresAvailableFareObject = faresAvailableSimpleSearch.FirstOrDefault(fare1 => simpleFareKey.Equals(fare1.Key));
                    if (faresAvailableFareObject.Value != null)
                    {
                        // SellKey and RemainingSeats are written onto the shared dictionary entry
                        // itself before Clone is called. The value added to the flight comes from
                        // that cloned pair.
                        faresAvailableFareObject.Value.SellKey = simpleFareKey;
                        faresAvailableFareObject.Value.RemainingSeats = fare.Value.AvailableCount;


                        var clonedObject = faresAvailableFareObject.Clone();

                        flight.Fares.Add(clonedObject.Value);
                    }
                }
            }

            return flight;
        }

        /// <summary>
        /// Low-fare markets are routed by their origin, compared without regard to case. An origin
        /// equal to the selected origin goes to index 0, and one equal to the selected destination
        /// goes to index 1; for example "abc" matches a selected "ABC". If either selected station
        /// is missing, both lists stay empty.
        /// </summary>
        public void ParseLowFareData(AvailabilityModel availabilityModel, JToken lowFareJsonObject)
        {
            var lowFareDateMarkets = lowFareJsonObject["lowFareDateMarkets"];

            var departure = BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode;
            var destination = BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode;

            if (departure == null || destination == null)
            {
                return;
            }

            foreach (var lowfareDateStation in lowFareDateMarkets)
            {
                string origin = lowfareDateStation["origin"].ToString();
                if (string.Equals(departure, origin, System.StringComparison.OrdinalIgnoreCase))
                {
                    availabilityModel.LowFareAvailability[0].Add(ParseLowFareItem(lowfareDateStation));
                }
                if (string.Equals(destination, origin, System.StringComparison.OrdinalIgnoreCase))
                {
                    availabilityModel.LowFareAvailability[1].Add(ParseLowFareItem(lowfareDateStation));
                }
            }
        }

        public virtual LowFareItem ParseLowFareItem(JToken lowFareDateMarket)
        {
            return lowFareDateMarket.ToObject<LowFareItem>();
        }

        /// <summary>
        /// The first availability received becomes the stored one. Later ones are merged into it
        /// trip by trip, keyed on the origin and destination pair.
        /// </summary>
        public virtual void UpdateBookingManagerInformation(AvailabilityModel availability)
        {
            if (BookingManager.Instance.Availability == null)
            {
                // This replaces the currency set from the low-fare response. The departure
                // station's CurrencyCode is used, falling back to "USD" when it is null or empty.
                var departureStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == BookingManager.Instance.Booking.SelectedOriginStation.IATACode);
                availability.BookingCurrencyCode = (!string.IsNullOrEmpty(departureStation?.CurrencyCode) ? departureStation.CurrencyCode : "USD");
                BookingManager.Instance.Availability = availability; ;
            }
            else
            {
                if (availability?.Trips == null) return;


                var bookingManager = BookingManager.Instance;

                // Go through Available Trips and update all FlightDates
                foreach (var availTrip in availability.Trips)
                {
                    // If the stored availability has no Trips list, nothing is merged.
                    if (bookingManager.Availability?.Trips == null)
                    {
                        continue;
                    }

                    if ((bookingManager.Availability.Trips.Count > 0) &&
                    bookingManager.Availability.Trips.Count(t => (t.Destination == availTrip.Destination) &&
                            (t.Origin == availTrip.Origin)) > 0)
                    {
                        foreach (var trip in bookingManager.Availability.Trips)
                        {
                            if ((trip.Destination == availTrip.Destination) &&
                                (trip.Origin == availTrip.Origin))
                            {
                                // Union keeps the existing FlightDates first and appends only
                                // those with a new DepartureDate. An incoming FlightDate whose
                                // date already exists is discarded whole, and its flights are not
                                // merged.
                                trip.FlightDates = trip.FlightDates.Union(availTrip.FlightDates, new FlightDateComparer()).ToList();
                            }
                        }
                    }
                    else
                    {
                        // A trip whose origin and destination pair is not yet stored is appended
                        // as is.
                        bookingManager.Availability.Trips.Add(availTrip);
                    }
                }
            }
        }
        /// <summary>
        /// Returns false only when content is null. Otherwise it parses the "data" node and merges
        /// the result into BookingManager.
        /// </summary>
        public bool ParseAvailability(JObject content)
        {
            if (content != null)
            {
                var jsonObject = content["data"];

                var availability = new AvailabilityModel();
                ParseTripData(availability, jsonObject);

                UpdateBookingManagerInformation(availability);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two FlightDates are equal when their DepartureDate values match exactly, including time
        /// of day. The hash uses the same field, which keeps Union consistent.
        /// </summary>
        private class FlightDateComparer : IEqualityComparer<FlightDate>
        {
            public bool Equals(FlightDate p1, FlightDate p2)
            {
                return p1.DepartureDate == p2.DepartureDate;
            }

            public int GetHashCode(FlightDate p)
            {
                return p.DepartureDate.GetHashCode();
            }
        }
    }
}
