/*
 * Turns a booking retrieval JSON response into booking models and loads them into shared singleton
 * managers. The response is rooted at a "data" object holding journeys, passengers, contacts,
 * payments, breakdown and addOns. ParseAndLoadBooking is the main entry: it clears the retrieval
 * manager, then runs a chain of parsers that stops at the first failure. Each parser writes into
 * BookingManager, BookingRetrievalManager or AncillaryManager, and the booking is saved for
 * logged-in members. ParseAndLoadPriceSummary builds the price summary journeys and reloads
 * passengers and counts before it derives passenger groups, seat fee totals and bag fee totals, so
 * those builders depend on that order. Journey parsing runs through parseSegments,
 * parseJourneySegments and ParseLegs, which also compute check-in windows and record sell keys and
 * previously assigned seats as side effects.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using NskServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using PassengerSegment = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSegment;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;
using Leg = MelnoRia.Services.DllCode.MobileViewModels.Models.Leg;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Contact = MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.Contact;
using Fare = MelnoRia.Services.DllCode.MobileServices.Models.Fare;
using Fee = MelnoRia.Services.DllCode.MobileServices.Models.Fee;
using PassengerFare = MelnoRia.Services.DllCode.MobileServices.Models.PassengerFare;
using PassengerSeat = MelnoRia.Services.DllCode.MobileServices.Models.PassengerSeat;
using LegNest = MelnoRia.Services.DllCode.MobileViewModels.Models.LegNest;
using PassengerFee = MelnoRia.Services.DllCode.MobileServices.Models.Booking.PassengerFee;

namespace Quabevik.MelnoRia.Services.Helpers
{
    public class GoBookingServiceHelper : BaseHelper
    {
        /// <summary>
        /// Loads a retrieved booking response into the shared managers and returns true only when
        /// every parser in the chosen chain returned true.
        /// </summary>
        public bool ParseAndLoadBooking(JObject content, bool isInState)
        {
            // ClearRetrievedProperties runs before any parser because ParsePurchasedSsrs and
            // ParsePurchasedAddons only append to BookingRetrievalManager's lists.
            BookingRetrievalManager.Instance.ClearRetrievedProperties();
            var success = false;

            // When isInState is true the chain omits ParsePurchasedSeats, so
            // AncillaryManager.CommittedPurchasedSeats keeps whatever it held before. The && chain
            // short-circuits: the first parser that returns false stops the rest, and managers
            // already written by earlier steps keep their new values.
            if (isInState)
            {
                // ParseBookingDetailIntoBookingManager comes first because it sets
                // BookingManager.BookingDetail, which saveMemberBookingToDatabase reads. Through
                // jObjectToBookingDetail it also hands the response to the passenger service
                // helper and builds the check-in journeys.
                success = ParseBookingDetailIntoBookingManager(content) &&
                          parsePayments(content) &&
                          ParseAssignedSeats(content) &&
                          parseBookingManagerContact(content) &&
                          ParseAndLoadPriceSummary(content) &&
                          ParsePurchasedSsrs(content) &&
                          ParsePurchasedAddons(content);
            }
            else
            {
                success = ParseBookingDetailIntoBookingManager(content) &&
                          parsePayments(content) &&
                          ParseAssignedSeats(content) &&
                          ParsePurchasedSeats(content) &&
                          parseBookingManagerContact(content) &&
                          ParseAndLoadPriceSummary(content) &&
                          ParsePurchasedSsrs(content) &&
                          ParsePurchasedAddons(content);
            }

            // The booking is saved only for a logged-in member and only after a fully successful
            // parse. The argument is the BookingDetail just set by the first step of the chain.
            if (UserManager.Instance.IsLoggedIn && success)
            {
                saveMemberBookingToDatabase(BookingManager.Instance.BookingDetail);
            }

            return success;
        }

        /// <summary>
        /// Builds a BookingDetail as a return value without assigning BookingManager.BookingDetail.
        /// jObjectToBookingDetail still has side effects: it runs the passenger service helper,
        /// appends journey sell keys and previously assigned seats, and creates an empty
        /// BookingManager.BookingDetail when none exists.
        /// </summary>
        public BookingDetail ParseAndReturnBooking(JObject content)
        {
            var booking = ParseBookingDetail(content);
            var pax = parsePassengers(content);
            // The passenger list is replaced with an empty one, then filled below from the raw
            // passengers dictionary, with each entry tagged with this booking's record locator.
            booking.Passengers = new List<MemberBookingPax>();
            booking.BookingContact = parseBookingContact(content);
            var payments = ReturnPayments(content);

            if (payments != null)
            {
                // The status comes from the payment with the latest CreatedDate. With an empty
                // payments list FirstOrDefault yields null and the Status access throws; the
                // exception is reported and PaymentStatus keeps its previous value.
                try
                {
                    var currentUtcPay = payments.OrderByDescending(x => x.CreatedDate).Take(1)
                        .FirstOrDefault();
                    booking.PaymentStatus = currentUtcPay.Status;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            foreach (var p in pax)
            {
                booking.Passengers.Add(p.Value.ToMemberBookingPax(booking.RecordLocator));
            }
            return booking;
        }

        /// <summary>
        /// Flattens every passenger segment of every journey and appends each one's SSR list to
        /// BookingRetrievalManager.RetrievedPurchasedSSRS. Returns false when content or
        /// data.journeys is missing. Segments without SSRs are skipped and do not cause a failure.
        /// </summary>
        public virtual bool ParsePurchasedSsrs(JObject content)
        {
            if (content == null)
                return false;

            var journeys = content["data"]?["journeys"];
            if (journeys == null)
                return false;

            var segments = getAllPassengerSegments(journeys);
            if (segments == null)
                return false;

            foreach (var journeySegment in segments)
            {
                if (journeySegment.Value?.Ssrs != null)
                {
                    BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.AddRange(journeySegment.Value.Ssrs);
                }
            }

            return true;
        }

        /// <summary>
        /// Deserializes data.addOns as a keyed dictionary and appends only the values to
        /// RetrievedPurchasedAddOns, so the keys are dropped. A missing addOns token gives null and
        /// the method returns false. In ParseAndLoadBooking, where this is the last step, that
        /// marks the whole load as failed even though every earlier step has already run.
        /// </summary>
        public virtual bool ParsePurchasedAddons(JObject content)
        {
            if (content == null)
                return false;

            var addonsToken = content["data"]?["addOns"];

            var addons =
                addonsToken?.ToObject<Dictionary<string, AddOn>>();

            if (addons == null)
                return false;

            foreach (var addon in addons)
            {
                BookingRetrievalManager.Instance.RetrievedPurchasedAddOns.Add(addon.Value);

            }

            return true;
        }

        /// <summary>
        /// Flattens journeys, then segments, then each segment's passengerSegment dictionary into
        /// one sequence of key/value pairs. SelectMany is deferred, so the JSON is only
        /// deserialized when the caller enumerates the result, and a malformed passengerSegment
        /// throws inside the caller's loop.
        /// </summary>
        private IEnumerable<KeyValuePair<string, PassengerSegment>> getAllPassengerSegments(JToken journeyJsonContent)
        {
            var segments = journeyJsonContent.SelectMany(jo => jo["segments"]);

            if (segments == null)
            {
                return new List<KeyValuePair<string, PassengerSegment>>();
            }

            return
                segments.SelectMany(
                    se =>
                        se["passengerSegment"]
                            .ToObject<Dictionary<string, PassengerSegment>>());
        }

        /// <summary>
        /// Returns only the first and last name of the booking contact. It prefers the contact
        /// stored under the "P" key and otherwise takes the value of the first contact property. A
        /// missing name field throws, and the exception is reported before null is returned.
        /// </summary>
        private Contact parseBookingContact(JObject content)
        {
            try
            {
                var jContacts = content["data"]["contacts"];
                var jContact = jContacts["P"] ?? jContacts.First().First();

                if (jContact == null)
                    return null;

                return new Contact()
                {
                    FirstName = jContact["name"]["first"].ToString(),
                    LastName = jContact["name"]["last"].ToString()
                };
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// Loads the full primary contact into BookingManager.BookingContact. Unlike
        /// parseBookingContact, it matches contacts by their contactTypeCode value, not by key. A
        /// missing primary contact is not an error: the method returns true and leaves
        /// BookingManager.BookingContact unchanged.
        /// </summary>
        private bool parseBookingManagerContact(JObject content)
        {
            var contact = content["data"]["contacts"].Values()
                .FirstOrDefault(x => x.Value<string>("contactTypeCode") == "P");
            if (contact == null)
                return true;

            try
            {
                var bookingContact = new BookingContact();
                // ToObject maps the matching JSON properties. The address fields are then copied
                // by hand from the nested address object, replacing any value the deserializer set
                // for those properties.
                bookingContact = contact.ToObject<BookingContact>();

                var address = contact["address"];
                bookingContact.AddressLine1 = address["lineOne"]?.ToString();
                bookingContact.City = address["city"]?.ToString();
                bookingContact.PostalCode = address["postalCode"]?.ToString();
                bookingContact.CountryCode = address["countryCode"]?.ToString();

                var phoneNumbers = contact["phoneNumbers"];
                // Phone entries are matched by their numeric type: type 1 fills HomePhone and type
                // 2 fills WorkPhone. When no entry has a given type, that property becomes null;
                // when several do, the first one wins.
                if (phoneNumbers.HasValues)
                {
                    bookingContact.HomePhone = phoneNumbers.FirstOrDefault(pn => pn["type"].Value<int>() == 1)?["number"].ToString();
                    bookingContact.WorkPhone = phoneNumbers.FirstOrDefault(pn => pn["type"].Value<int>() == 2)?["number"].ToString();
                }

                BookingManager.Instance.BookingContact = bookingContact;
                return true;
            }
            catch (Exception e)
            {
               GoAppCenter.Instance.SendException(e);
               return false;
            }
        }

        /// <summary>
        /// Takes the payment with the latest ApprovalDate (OrderBy, then LastOrDefault) and copies
        /// its status. When BookingManager.Payments is null or its items list is empty,
        /// PaymentStatus is left unchanged.
        /// </summary>
        private void saveMemberBookingToDatabase(BookingDetail bookingDetail)
        {
            var lastUpdatedPayment = BookingManager.Instance.Payments?.items
                .OrderBy(payment => payment.ApprovalDate).LastOrDefault();
            if(lastUpdatedPayment != null)
                bookingDetail.PaymentStatus = lastUpdatedPayment.Status;

            if (BookingManager.Instance.Passengers?.Count > 0)
            {
                // The passenger list is rebuilt only when BookingManager has passengers. Both
                // the conversion and the save use BookingManager's current BookingDetail.
                bookingDetail.Passengers = ConvertToMemberPax(BookingManager.Instance.Passengers,
                    BookingManager.Instance.BookingDetail.RecordLocator);
            }

            UserManager.Instance.SaveMemberBookingToDatabase(BookingManager.Instance.BookingDetail);
        }

        /// <summary>
        /// Converts each passenger in dictionary enumeration order and tags every MemberBookingPax
        /// with the same record locator. An empty dictionary yields an empty list.
        /// </summary>
        public List<MemberBookingPax> ConvertToMemberPax(Dictionary<string, Passenger> passengers, string recordLocator)
        {
            var pax = new List<MemberBookingPax>();
            foreach (var passenger in passengers)
            {
                pax.Add(passenger.Value.ToMemberBookingPax(recordLocator));
            }
            return pax;
        }

        private Dictionary<string, Passenger> parsePassengers(JObject content)
        {
            return jObjectToPassengersDictionary(content);
        }

        /// <summary>
        /// Replaces BookingManager.Passengers. Only in the CheckIn and Manage flows does it also
        /// rebuild the booking's adult, child and infant counts from the passenger type codes;
        /// other flows keep their existing counts.
        /// </summary>
        private bool parsePassengersIntoBookingManager(JObject content)
        {
            try
            {
               // If deserialization fails, jObjectToPassengersDictionary returns null, the count
               // rebuild below is skipped, and this method still returns true.
               BookingManager.Instance.Passengers = jObjectToPassengersDictionary(content);

                if (BookingManager.Instance.Flow.Equals(BookingManager.Flows.CheckIn) ||
                    BookingManager.Instance.Flow.Equals(BookingManager.Flows.Manage))
                {
                    if (BookingManager.Instance.Passengers != null)
                    {
                        BookingManager.Instance.ResetPassengerCounts();
                        // An adult with an attached infant counts toward both AdultCount and
                        // InfantCount, and standalone INF passengers also add to InfantCount.
                        // Example: passengers ADT with infant, ADT and CHD give adults 2, children
                        // 1, infants 1. Empty or unrecognised type codes are not counted.
                        foreach (var pax in BookingManager.Instance.Passengers)
                        {
                            if (!string.IsNullOrEmpty(pax.Value.TypeCode))
                            {
                                switch (pax.Value.TypeCode)
                                {
                                    case "ADT":
                                        BookingManager.Instance.Booking.AdultCount++;

                                        if (pax.Value.Infant != null)
                                            BookingManager.Instance.Booking.InfantCount++;

                                        break;
                                    case "CHD":
                                        BookingManager.Instance.Booking.ChildCount++;
                                        break;
                                    case "INF":
                                        BookingManager.Instance.Booking.InfantCount++;
                                        break;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Deserializes data.passengers as a dictionary keyed by passenger key. The data.passengers
        /// lookup sits outside the try, so a missing data object throws to the caller. A
        /// deserialization failure is reported and gives null.
        /// </summary>
        private Dictionary<string, Passenger> jObjectToPassengersDictionary(JObject content)
        {
            var jPassengers = content["data"]["passengers"];
            try
            {
                var passengers = jPassengers.ToObject<Dictionary<string, Passenger>>();

                return passengers;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds BookingManager.BookingDetail.CheckInJourneys from the response. parseSegments
        /// ignores the fresh list passed in and creates its own. BookingManager.BookingDetail must
        /// be non-null; otherwise the assignment throws and the method returns false.
        /// </summary>
        public bool ParseAndLoadJourneys(JObject content)
        {
            try
            {
                var journeys = new List<CheckInJourney>();
                BookingManager.Instance.BookingDetail.CheckInJourneys = parseSegments(content, journeys);
                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Appends the fare rule held in data to BookingManager.FareRules and creates the list on
        /// first use. Repeated calls keep adding entries without checking for duplicates.
        /// </summary>
        public bool ParseAndLoadFareRule(JObject content)
        {
            try
            {
                var fareRule = content["data"].ToObject<FareRule>();

                if(BookingManager.Instance.FareRules==null)
                {
                    BookingManager.Instance.FareRules = new List<FareRule>();
                }

                BookingManager.Instance.FareRules.Add(fareRule);
                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Collects every non-null seat of every passenger segment across all journeys into
        /// AncillaryManager.PreviouslyAssignedSeats. The property is reassigned after each journey
        /// with the list gathered so far, so after the loop it holds the seats of all journeys. An
        /// empty journeys array leaves it untouched. Returns true whenever content is non-null.
        /// </summary>
        public bool ParseAssignedSeats(JObject content)
        {
            if (content == null)
            {
                return false;
            }

            var journeys = content["data"]["journeys"];

            var allPaxSeats = new List<PassengerSeat>();

            foreach (var journey in journeys)
            {
                foreach (var segment in journey["segments"])
                {
                    var passengerSegments =
                        segment["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>();

                    foreach (var paxSegment in passengerSegments)
                    {
                        var paxSeats = paxSegment.Value?.Seats;

                        if (paxSeats != null)
                        {
                            foreach (var seat in paxSeats)
                            {
                                if (seat != null)
                                    allPaxSeats.Add(seat);
                            }
                        }
                    }
                }
                AncillaryManager.Instance.PreviouslyAssignedSeats = allPaxSeats.Any() ? allPaxSeats : new List<PassengerSeat>();
            }

            return true;
        }

        /// <summary>
        /// Walks the journeys like ParseAssignedSeats but stores into
        /// AncillaryManager.CommittedPurchasedSeats. A journey without segments, or a segment
        /// without passengerSegment, counts as failure and returns false midway. By then
        /// CommittedPurchasedSeats may already hold the seats of earlier journeys.
        /// </summary>
        public bool ParsePurchasedSeats(JObject content)
        {
            if (content == null)
            {
                return false;
            }

            var journeys = content["data"]?["journeys"];
            var allPaxSeats = new List<PassengerSeat>();

            foreach (var journey in journeys)
            {
                var segments = journey["segments"];
                if (segments == null)
                {
                    return false;
                }

                foreach (var segment in segments)
                {
                    var passengerSegments = segment["passengerSegment"]?.ToObject<Dictionary<string, PassengerSegment>>();

                    if (passengerSegments == null)
                    {
                        return false;
                    }

                    foreach (var paxSegment in passengerSegments)
                    {
                        var paxSeats = paxSegment.Value?.Seats;

                        if (paxSeats != null)
                        {
                            foreach (var seat in paxSeats)
                            {
                                if (seat != null)
                                    allPaxSeats.Add(seat);
                            }
                        }
                    }
                }
                AncillaryManager.Instance.CommittedPurchasedSeats = allPaxSeats.Any() ? allPaxSeats : new List<PassengerSeat>();
            }

            return true;
        }

        /// <summary>
        /// Deserializes an AssignedSeats item, then replaces the Segments of its journey items by
        /// position from the assignedSeats token of the whole object.
        /// </summary>
        private AssignedSeats getAssignedSeats(
            KeyValuePair<string, JToken> item, JObject jObject)
        {
            var assignedSeats = item.Value.ToObject<AssignedSeats>();
            assignedSeats.Journeys.Items = parseSegments(jObject["assignedSeats"], assignedSeats.Journeys.Items);
            return assignedSeats;
        }

        /// <summary>
        /// Assigns segments to existing Journey objects by index: the i-th journeys.items element
        /// feeds journeys[i]. The list must already hold at least as many journeys as the token has
        /// items. Its journeys are modified in place and the same list is returned.
        /// </summary>
        private List<Journey> parseSegments(JToken tokenValue, List<Journey> journeys)
        {
            var joutnePathways = tokenValue["journeys"]["items"];
            for (var i = 0; i < joutnePathways.Count(); i++)
            {
                var segment = joutnePathways[i]["segments"];
                journeys[i].Segments = segment.ToObject<Segments>();
            }

            return journeys;
        }

        /// <summary>
        /// Stores the payments list in BookingManager.Payments.items and makes
        /// RetrievedPayments.items refer to the same list instance, so a change to that list's
        /// contents shows through both. A missing payments token sets both to null and still
        /// returns true.
        /// </summary>
        private bool parsePayments(JObject content)
        {
            if (content == null) return false;

            BookingManager.Instance.Payments.items = ReturnPayments(content);
            BookingRetrievalManager.Instance.RetrievedPayments.items = BookingManager.Instance.Payments.items;
            return true;
        }

        /// <summary>
        /// Returns null both when content is null and when data.payments is absent, so callers
        /// cannot tell those cases apart. An empty JSON array gives an empty list.
        /// </summary>
        public List<PaymentOnBooking> ReturnPayments(JObject content)
        {
            if (content == null) return null;

            var jPayments = content["data"]["payments"];

            if (jPayments == null)
                return null;

            var payments = jPayments.ToObject<List<PaymentOnBooking>>();

            return payments;
        }

        /// <summary>
        /// Scans the top-level properties for serverInfo and loads it into
        /// BookingManager.ServerInfo. Returns true whether or not serverInfo was present; when it
        /// is absent, the previous ServerInfo stays in place.
        /// </summary>
        public bool ParseServerInfo(JObject content)
        {
            if (content == null) return false;

            foreach (var item in content)
            {
                if (item.Key == "serverInfo")
                {
                    BookingManager.Instance.ServerInfo = item.Value.ToObject<ServerInfo>();
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces the CheckInJourneys of the given booking from tokenValue.checkInJourneys and
        /// returns the same instance. A null argument returns null, and so does a deserialization
        /// failure after the exception is reported.
        /// </summary>
        public BookingDetail ParseCheckInJourneys(JToken tokenValue, BookingDetail bookingDetail)
        {
            if (tokenValue == null || bookingDetail == null) return null;

            try
            {
                var checkinjourneys = tokenValue["checkInJourneys"];
                bookingDetail.CheckInJourneys = checkinjourneys.ToObject<List<CheckInJourney>>();
                return bookingDetail;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns null both for null content and for any exception thrown while reading the
        /// response; in the second case the exception is reported first.
        /// </summary>
        public BookingDetail ParseBookingDetail(JObject content)
        {
            try
            {
                return jObjectToBookingDetail(content);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return null;
            }
        }

        /// <summary>
        /// On failure BookingManager.BookingDetail keeps its previous value, because the assignment
        /// happens only after jObjectToBookingDetail completes. With null content the method stores
        /// null and still returns true.
        /// </summary>
        public bool ParseBookingDetailIntoBookingManager(JObject content)
        {
            try
            {
                BookingManager.Instance.BookingDetail = jObjectToBookingDetail(content);
                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Builds a BookingDetail from data: record locators, booking date, status, check-in
        /// journeys and add-ons. It has side effects: it hands the whole response to the passenger
        /// service helper, parseSegments appends sell keys to BookingManager.JourneySellKeys and
        /// seats to AncillaryManager, and an empty BookingManager.BookingDetail is created when
        /// none exists.
        /// </summary>
        private BookingDetail jObjectToBookingDetail(JObject content)
        {
            if (content == null) return null;

            var tokenValue = content["data"];
            var bookingDetail = new BookingDetail();
            bookingDetail.RecordLocator = tokenValue["recordLocator"].ToString();

            var locators = tokenValue["locators"];
            bookingDetail.NumericRecordLocator = locators["numericRecordLocator"].ToString();

            // A bookedDate that does not parse leaves BookingDate at DateTime.MinValue; the parse
            // does not fail.
            var bookedDate = DateTime.TryParse(tokenValue["info"]["bookedDate"].ToString(), out var bookedDateTime);
            bookingDetail.BookingDate = bookedDateTime;
            // A new instance of the passenger service helper is fetched on each call, and it
            // receives the whole response, not only the data object.
            DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance).ParseAndLoad(content);
            // If status is not a BookingStatus name, TryParse leaves the enum at its default
            // value, and the name of that default is stored as Status.
            Enum.TryParse(tokenValue["info"]["status"].ToString(), out BookingStatus bookingStatus);
            bookingDetail.Status = bookingStatus.ToString();

            // The existing CheckInJourneys list is not reused: parseSegments builds a fresh one
            // from data.journeys.
            bookingDetail.CheckInJourneys = parseSegments(tokenValue, bookingDetail.CheckInJourneys);
            // addOns is optional: when it is absent, AddOns is null, not an empty dictionary.
            bookingDetail.AddOns = tokenValue?["addOns"]?.ToObject<Dictionary<string, AddOn>>();

            if (BookingManager.Instance.BookingDetail == null)
            {
                BookingManager.Instance.BookingDetail = new BookingDetail();
            }

            return bookingDetail;
        }

        /// <summary>
        /// Converts each journey element into a CheckInJourney. The incoming list argument is
        /// discarded, and a new list sized to the element count is built and returned. Elements
        /// come from tokenValue.journeys, or from tokenValue.data when there is no journeys
        /// property.
        /// </summary>
        private List<CheckInJourney> parseSegments(JToken tokenValue,
            List<CheckInJourney> checkInJourneys)
        {
            var checkInJourneyElements = tokenValue["journeys"] ?? tokenValue["data"];
            checkInJourneys = new List<CheckInJourney>(checkInJourneyElements.Count());
            foreach (var element in checkInJourneyElements)
            {
                var checkInJourney = new CheckInJourney
                {
                    Journey = element.ToObject<Journey>()
                };

                // The record locator is read from the same token, so it is null when tokenValue
                // has no recordLocator property.
                checkInJourney.Journey.RecordLocator = tokenValue["recordLocator"]?.ToString();

                checkInJourney.Journey.Segments.Items = parseJourneySegments(element);

                // Departure time and origin come from the first segment, arrival time and
                // destination from the last. Example: for segments A to B and then B to C, Origin
                // is A and Destination is C. A journey with no segments throws here.
                checkInJourney.Journey.StandardTimeOfDeparture = checkInJourney.Journey.Segments.Items[0].Std;
                checkInJourney.Journey.StandardTimeOfArrival =
                    checkInJourney.Journey.Segments.Items[checkInJourney.Journey.Segments.Items.Count - 1].Sta;
                checkInJourney.Journey.Origin = checkInJourney.Journey.Segments.Items[0].DepartureStation;
                checkInJourney.Journey.Destination = checkInJourney
                    .Journey
                    .Segments.Items[checkInJourney.Journey.Segments.Items.Count - 1].ArrivalStation;
                // Enum.Parse normalises the flight type to its FlightType name. A value that is
                // neither a FlightType name nor a number throws and aborts the whole parse.
                checkInJourney.Journey.JourneyFlightType =
                    Enum.Parse(typeof(FlightType), checkInJourney.Journey.JourneyFlightType).ToString();

                // The check-in journey's stations are copied from the deserialized Journey's own
                // ArrivalStation and DepartureStation properties, not from the Origin and
                // Destination set above from the segments.
                checkInJourney.ArrivalStation = checkInJourney.Journey.ArrivalStation;
                checkInJourney.DepartureStation = checkInJourney.Journey.DepartureStation;
                checkInJourney.ArrivalDate = checkInJourney.Journey.StandardTimeOfArrival;
                checkInJourney.DepartureDate = checkInJourney.Journey.StandardTimeOfDeparture;
                checkInJourney.JourneyFlightType = checkInJourney.Journey.JourneyFlightType;
                checkInJourney.Stops = checkInJourney.Journey.Stops;

                // True only when every passenger on every segment has LiftStatus CheckedIn.
                // TrueForAll returns true for an empty list, so a segment with no passenger
                // segments does not block the result.
                checkInJourney.AllPassengersCheckedIn = checkInJourney.Journey.Segments.Items.TrueForAll(
                    s =>
                        s.PassengerSegments.TrueForAll(
                            p => p.LiftStatus == LiftStatus.CheckedIn));

                // Check-in settings are read from the database once per journey, and the open and
                // close times are then derived from that journey's departure time.
                var bookingCheckInSettings = DatabaseManager.Instance.GetBookingCheckInSettings();
                updateCheckinWindow(checkInJourney, bookingCheckInSettings);
                checkInJourneys.Add(checkInJourney);
                // Sell keys are appended each time a journey is parsed, and nothing in this method
                // clears JourneySellKeys.
                BookingManager.Instance.JourneySellKeys.Add(checkInJourney.Journey.SellKey);
            }

            return checkInJourneys;
        }

        /// <summary>
        /// Stores check-in requirements for one journey and recomputes that journey's check-in
        /// status. The requirements come from the value of the first top-level property of jObject;
        /// a null or empty object does nothing.
        /// </summary>
        public void ParseAndLoadCheckInRequirements(string journeyKey, JObject jObject)
        {
            var content = jObject?.Children().FirstOrDefault()?.Children().FirstOrDefault();
            if (content != null)
            {
                var checkInRequirement = content.ToObject<CheckinRequirements>();

                BookingManager.Instance.AddOrUpdateCheckinRequirements(journeyKey, checkInRequirement);

                // The journey is matched by sell key among
                // BookingManager.BookingDetail.CheckInJourneys. When none matches, the
                // requirements are still stored but no status changes.
                var checkInJourney =
                    BookingManager.Instance.BookingDetail.CheckInJourneys.Find(c => c.Journey.SellKey == journeyKey);

                if (checkInJourney != null)
                {
                    checkInJourney.CoreCheckInStatus =
                        CheckInManager.Instance.DetermineCoreCheckInStatus(checkInJourney);
                    
                    // CanCheckIn is true only when the core status is Open; every other status
                    // disables check-in.
                    checkInJourney.CanCheckIn =
                        checkInJourney.CoreCheckInStatus == CoreCheckInStatus.Open;
                }
            }
        }

        /// <summary>
        /// Converts the journey's DepartureDate from the departure station's time zone to UTC, then
        /// subtracts each configured offset. Example: a departure at 14:00 UTC with an open offset
        /// of 24 hours and a close offset of 1 hour gives an open time of 14:00 the day before and
        /// a close time of 13:00. An offset that is not configured leaves its date unchanged.
        /// </summary>
        private void updateCheckinWindow(CheckInJourney checkInJourney,
            BookingCheckInSettings bookingCheckInSettings)
        {
            var standardTimeOfDepature = checkInJourney.Journey.DepartureDate;
            // The station is looked up by IATA code in ResourcesManager.Stations. The lookup must
            // find a station, because its TimeZoneCode is read unconditionally on the next line.
            var departureStation =
                ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == checkInJourney.DepartureStation);
            var departureTime = TimeZoneHelper.ConvertToUtc(standardTimeOfDepature, departureStation.TimeZoneCode);

            if (bookingCheckInSettings.CheckedInOpenOffset != null)
            {
                checkInJourney.CheckInOpenUtcDate =
                    (departureTime - bookingCheckInSettings.CheckedInOpenOffset.GetValueOrDefault());
            }

            if (bookingCheckInSettings.CheckedInCloseOffset != null)
            {
                checkInJourney.CheckInCloseUtcDate =
                    (departureTime - bookingCheckInSettings.CheckedInCloseOffset.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the text does not parse, so callers get a date, not an
        /// error.
        /// </summary>
        private DateTime parseDate(JToken jToken)
        {
            var isDateValid = DateTime.TryParse(jToken.ToString(), out var dateTime);
            return dateTime;
        }

        /// <summary>
        /// Appends one PassengerFare per fare item to the matching fare of existing check-in
        /// journeys, matched by journey, segment and fare index. The list must already mirror the
        /// shape of tokenValue.checkInJourneys, or the indexing throws.
        /// </summary>
        private List<CheckInJourney> parsePassengerFares(JToken tokenValue, List<CheckInJourney> checkInJourneys)
        {
            var journeys = tokenValue["checkInJourneys"];
            for (var j = 0; j < journeys.Count(); j++)
            {
                var segments = journeys[j]["journey"]["segments"]["items"];
                for (var i = 0; i < segments.Count(); i++)
                {
                    var fares = segments[i]["fares"]["items"];
                    for (var x = 0; x < fares.Count(); x++)
                    {
                        checkInJourneys[j].Journey.Segments.Items[i].Fares.Items[x].PassengerFares.Add(fares[x][
                            "passengerFare"].ToObject<PassengerFare>());
                    }
                }
            }

            return checkInJourneys;
        }

        /// <summary>
        /// The order matters. Passengers and counts are reloaded before BuildPassengerGroups,
        /// BuildSeatFeeTotals and BuildBagFeeTotals, because those read BookingManager.Passengers
        /// or the booking counts. A null summary leaves the previous PriceSummary in place, and the
        /// builders then work from it. Always returns true; the passenger parse result is ignored.
        /// </summary>
        public bool ParseAndLoadPriceSummary(JObject content)
        {
            var priceSummary = ParsePriceSummary(content);

            if (priceSummary != null)
                BookingManager.Instance.PriceSummary = priceSummary;

            var priceBreakdown = ParsePriceBreakDown(content);
            if (priceBreakdown != null)
                BookingManager.Instance.PriceBreakdown = priceBreakdown;

            parsePassengersIntoBookingManager(content);

            BuildPassengerGroups();
            BuildSeatFeeTotals();
            BuildBagFeeTotals(content);

            return true;
        }

        /// <summary>
        /// Returns an empty PriceBreakdown when data.breakdown is absent. A missing data object
        /// throws instead.
        /// </summary>
        public PriceBreakdown ParsePriceBreakDown(JObject content)
        {

            // PriceBreakDown Summary
            var breakdown = new PriceBreakdown();
            var jBreakDown = content["data"]["breakdown"];

            if (jBreakDown != null)
            {
                breakdown = jBreakDown.ToObject<PriceBreakdown>();
            }

            return breakdown as PriceBreakdown;
        }

        /// <summary>
        /// Builds the price summary only when data.breakdown exists; otherwise it returns null.
        /// Each journey gets its times, stations, stops, flight type, sell key, segments and
        /// per-type passenger groups. Parsing the segments also adds seats to AncillaryManager's
        /// previously assigned seats.
        /// </summary>
        public PriceSummary ParsePriceSummary(JObject content)
        {
            var priceSummary = new PriceSummary();

            if (content["data"] != null && content["data"]["breakdown"] != null)
            {
                var token = content["data"];

                // A balanceDue that does not parse gives a BalanceDue of 0.
                var balanceDuePresent = decimal.TryParse(content["data"]["breakdown"]["balanceDue"].ToString(),
                    out var balanceDueValue);
                priceSummary.BalanceDue = balanceDueValue;

                priceSummary.BookingCurrency = token["currencyCode"].ToString();


                foreach (var journeySegment in token["journeys"])
                {
                    var journey = new Journey();


                    // An unparseable arrival or departure gives DateTime.MinValue, and an
                    // unparseable stops value gives 0; none of these fails the summary.
                    var staPresent = DateTime.TryParse(journeySegment["designator"]["arrival"].ToString(),
                        out var staValue);
                    var stdPresent = DateTime.TryParse(journeySegment["designator"]["departure"].ToString(),
                        out var stdValue);
                    journey.STA = staValue;
                    journey.STD = stdValue;

                    journey.DepartureStation = journeySegment["designator"]["origin"].ToString();

                    journey.ArrivalStation = journeySegment["designator"]["destination"].ToString();

                    var stopsPresent = Int32.TryParse(journeySegment["stops"].ToString(), out var stopsValue);
                    journey.Stops = stopsValue;
                    var flightType = journeySegment["flightType"].ToString();
                    journey.JourneyFlightType = Enum.Parse(typeof(FlightType), flightType).ToString();

                    journey.SellKey = journeySegment["journeyKey"].ToString();

                    journey.SegmentsList = parseJourneySegments(journeySegment);
                    // SegmentsList and Segments.Items refer to the same list, so parsePaxGroups
                    // and BuildPaxGroupsForJourney see the same segments.
                    journey.Segments.Items = journey.SegmentsList;
                    journey.PaxGroups = parsePaxGroups(journey, token["passengers"]);

                    priceSummary.Journeys.Add(journey);
                }

                // Promo Code
                var promoCode = content["data"]["typeOfSale"]["promotionCode"]?.ToString();
                // PromotionCode is set only for a non-empty code, so the summary keeps its default
                // when the booking has none. The typeOfSale object itself must be present.
                if (!String.IsNullOrEmpty(promoCode))
                {
                    priceSummary.PromotionCode = promoCode;
                }

                return priceSummary;
            }

            return null;
        }

        /// <summary>
        /// Adds one PaxGroup per passenger type to journey.PaxGroups, built from the first
        /// passenger fare seen for that type. Later fares of the same type, on other fares or
        /// segments, are skipped. Type counts come from data.passengers: for ADT, ADT and CHD, the
        /// ADT group gets PaxTypeCount 2 and the CHD group gets 1.
        /// </summary>
        private List<PaxGroup> parsePaxGroups(Journey journey, JToken passengersData)
        {
            var paxGroups = journey.PaxGroups;
            var feeTags = ResourcesManager.Instance.FeeTags;
            var uniquePax = new List<string>();
            foreach (var pax in passengersData)
            {
                // Each passenger is a keyed property, so Children() steps into its object before
                // passengerTypeCode is read.
                var paxTypeCode = pax.Children()["passengerTypeCode"].First().Value<string>();
                uniquePax.Add(paxTypeCode);
            }

            foreach (var segment in journey.SegmentsList)
            {
                foreach (var fare in segment.Fares.Items)
                {
                    if (fare.PassengerFares != null)
                        foreach (var paxFareItem in fare.PassengerFares)
                        {
                            var itemToEdit =
                                paxGroups.FirstOrDefault(x => x.PaxGroupTypeCode == paxFareItem.PassengerType);

                            if (itemToEdit == null)
                            {
                                // Create a new Pax Group
                                itemToEdit = new PaxGroup();
                                itemToEdit.PaxGroupTypeCode = paxFareItem.PassengerType;

                                // Update Name
                                if (paxFareItem.PassengerType == "ADT") itemToEdit.PaxGroupTypeName = AppResources.Adult;
                                else if (paxFareItem.PassengerType == "CHD") itemToEdit.PaxGroupTypeName = AppResources.Child;
                                else if (paxFareItem.PassengerType == "INF") itemToEdit.PaxGroupTypeName = AppResources.Infant;

                                itemToEdit.Currency = paxFareItem.CurrencyCode;
                                itemToEdit.PaxTypeCount =
                                    uniquePax.Where(x => x == paxFareItem.PassengerType).Count();
                                itemToEdit.FeesTaxesItemized = new FeesTaxesItemized();
                                itemToEdit.FeesTaxesItemized.Fees = new List<Fee>();
                                itemToEdit.FeesTaxesItemized.Taxes = new List<Tax>();

                                foreach (var serviceChargeItem in paxFareItem.ServiceCharges)
                                {
                                    // A charge with neither Code nor TicketCode sets FareTotal by
                                    // assignment, not addition, so the last such charge wins. A
                                    // code matching a Tax fee tag adds to TaxesTotal; other tags
                                    // that are not BaseFare add to FeesTotal; codes with no fee
                                    // tag are ignored. Example: an uncoded 80, a tax of 12 and a
                                    // fee of 5 give FareTotal 80, TaxesTotal 12, FeesTotal 5.
                                    if (serviceChargeItem.Code == null && serviceChargeItem.TicketCode == null)
                                        itemToEdit.FareTotal = serviceChargeItem.Amount;
                                    else
                                    {
                                        var matchedItem = feeTags.FirstOrDefault(x => x.FeeCode == serviceChargeItem.Code);
                                        if (matchedItem != null)
                                        {
                                            if (matchedItem.FeeType == FeeType.Tax)
                                            {
                                                itemToEdit.TaxesTotal = itemToEdit.TaxesTotal + serviceChargeItem.Amount;
                                                itemToEdit.FeesTaxesItemized.Taxes.Add(serviceChargeItem.ToTax());
                                                itemToEdit.FeesTaxesItemized.TaxesTotalPerPax = itemToEdit.TaxesTotal;
                                            }
                                            else if (matchedItem.FeeType != FeeType.BaseFare)
                                            {
                                                itemToEdit.FeesTotal = itemToEdit.FeesTotal + serviceChargeItem.Amount;
                                                itemToEdit.FeesTaxesItemized.Fees.Add(serviceChargeItem.ToFee());
                                                itemToEdit.FeesTaxesItemized.FeesTotalPerPax = itemToEdit.FeesTotal;
                                            }

                                            itemToEdit.FeesTaxesItemized.PaxType = paxFareItem.PassengerType;
                                        }
                                    }
                                }

                                paxGroups.Add(itemToEdit);
                            }
                        }
                }
            }

            return paxGroups;
        }

        /// <summary>
        /// Builds Leg models for a segment's legs with stations, times, flight designator, SSRs and
        /// nests. A missing arrival or departure value becomes DateTime.MinValue through parseDate.
        /// </summary>
        public List<Leg> ParseLegs(JToken segment)
        {
            var legs = segment["legs"];
            var legItems = new List<Leg>();
            foreach (var leg in legs)
            {
                var newLeg = leg.ToObject<Leg>();

                var designator = leg["designator"];
                newLeg.ArrivalStation = designator["destination"].ToString();
                newLeg.DepartureStation = designator["origin"].ToString();

                newLeg.Sta = parseDate(designator["arrival"]);
                newLeg.Std = parseDate(designator["departure"]);

                // The segment identifier's values replace the operating carrier and flight number
                // set here, just below. Only OpSuffix keeps its operating value; it becomes a
                // space when operatingOpSuffix is missing or null.
                newLeg.FlightDesignator = new FlightDesignator()
                {
                    CarrierCode = leg["operatingCarrier"] == null ? string.Empty : leg["operatingCarrier"].ToString(),
                    FlightNumber = leg["operatingFlightNumber"] == null ? string.Empty : leg["operatingFlightNumber"].ToString(),
                    OpSuffix = leg["operatingOpSuffix"]?.Value<char?>() ?? ' '
                };

                var identifier = segment["identifier"].ToObject<FlightDesignator>();
                newLeg.FlightDesignator.CarrierCode = identifier.CarrierCode;
                newLeg.FlightDesignator.FlightNumber = identifier.FlightNumber;

                // Each leg needs ssrs and nests properties; a missing one throws here.
                newLeg.LegSsrs = new LegSsrs()
                    {Items = leg["ssrs"].ToObject<List<LegSsr>>()};

                newLeg.LegNests = new LegNests()
                    {Items = leg["nests"].ToObject<List<LegNest>>()};

                if (newLeg.LegNests?.Items != null)
                {
                    // Leg classes are attached by position: nest i gets the legClasses of the i-th
                    // JSON nest, which relies on the nests list keeping JSON order.
                    for (int i = 0; i < newLeg.LegNests.Items.Count; i++)
                    {
                        newLeg.LegNests.Items[i].LegClasses = new LegClasses()
                            {Items = leg["nests"][i]["legClasses"].ToObject<List<LegClass>>()};
                    }
                }

                legItems.Add(newLeg);
            }

            return legItems;
        }

        /// <summary>
        /// Converts a journey's segments into Segment models with stations, times, passenger
        /// segments, fares and legs. Std and Sta mirror DepartureTime and ArrivalTime, so both
        /// pairs hold the same values.
        /// </summary>
        private List<Segment> parseJourneySegments(JToken dataJourney)
        {
            var segments = new List<Segment>();
            foreach (var journeySegment in dataJourney["segments"])
            {
                var copiedSegment = journeySegment.ToObject<Segment>();

                var designator = journeySegment["designator"];
                copiedSegment.ArrivalStation = designator["destination"].ToString();
                copiedSegment.Origin = designator["origin"].ToString();
                copiedSegment.ArrivalTime = parseDate(designator["arrival"]);
                copiedSegment.DepartureTime = parseDate(designator["departure"]);
                copiedSegment.Sta = copiedSegment.ArrivalTime;
                copiedSegment.Std = copiedSegment.DepartureTime;

                foreach (var passengerSegment in journeySegment["passengerSegment"].Values())
                {
                    var passSeg = passengerSegment.ToObject<PassengerSegment>();
                    // Each passenger segment that has seats overwrites PaxSeats, so it ends with
                    // the last such passenger's seats. Every passenger's seats are still added to
                    // AncillaryManager's previously assigned seats.
                    var paxSeats = passengerSegment["seats"]?.ToObject<List<PassengerSeat>>();

                    if (paxSeats != null)
                    {
                        copiedSegment.PaxSeats = paxSeats;
                        AncillaryManager.Instance.AddToPreviouslyAssignedSeats(paxSeats);
                    }

                    copiedSegment.PassengerSegments.Add(passSeg);
                }

                // Fares are appended in JSON order to the segment's existing Fares.Items.
                foreach (var fare in journeySegment["fares"])
                {
                    var toItem = fare.ToObject<Fare>();
                    copiedSegment.Fares.Items.Add(toItem);
                }

                var parsedLegs = ParseLegs(journeySegment);
                copiedSegment.LegItems.Items.AddRange(parsedLegs);
                segments.Add(copiedSegment);
            }

            return segments;
        }

        /// <summary>
        /// The first price summary journey is taken as outbound and the second as return; any
        /// journeys beyond two are ignored. With a single journey, ReturnPassengerGroups keeps its
        /// previous value.
        /// </summary>
        public void BuildPassengerGroups()
        {
            var journeys = BookingManager.Instance.PriceSummary.Journeys;

            if (journeys == null || !journeys.Any())
                return;

            BookingManager.Instance.ShoppingCart.OutboundPassengerGroups = BuildPaxGroupsForJourney(journeys?[0]);
            if (journeys.Count > 1)
            {
                BookingManager.Instance.ShoppingCart.ReturnPassengerGroups = BuildPaxGroupsForJourney(journeys?[1]);
            }
        }

        /// <summary>
        /// Gathers the passenger segments of every journey in the response, then totals bag fees
        /// for the outbound and return price summary journeys. BuildBagFeeTotal splits these per
        /// journey by filtering SSRs on departure station.
        /// </summary>
        public void BuildBagFeeTotals(JObject content)
        {
            if (content == null)
            {
                return;
            }

            var journeys = content["data"]["journeys"];

            var allPassengerSegments = new List<PassengerSegment>();
            foreach (var jt in journeys)
            {
                foreach (var segment in jt["segments"])
                {
                    var passengerSegments =
                        segment["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>();

                    if (passengerSegments != null)
                    {
                        foreach (var paxSegment in passengerSegments)
                        {
                            allPassengerSegments.Add(paxSegment.Value);
                        }
                    }
                }
            }

            var manageJourneys = BookingManager.Instance.PriceSummary.Journeys;
            if (manageJourneys == null || !manageJourneys.Any())
                return;

            BookingManager.Instance.ShoppingCart.OutboundBagFeeTotal = BuildBagFeeTotal(allPassengerSegments, manageJourneys?[0]);
            if (manageJourneys.Count > 1)
            {
                BookingManager.Instance.ShoppingCart.ReturnBagFeeTotal = BuildBagFeeTotal(allPassengerSegments, manageJourneys?[1]);
            }
        }

        /// <summary>
        /// Sums bag SSR charges for one journey. It first keeps each passenger's SSR fees whose
        /// code belongs to the bag SSR group and returns 0 when there are none. For every SSR whose
        /// market origin matches the journey's departure station, it then adds the first matching
        /// fee's non-discount charges minus its discount charges. Example: charges of 30 and 4 plus
        /// a discount of 5 add 29 per matching SSR.
        /// </summary>
        public decimal BuildBagFeeTotal(List<PassengerSegment> allPassengerSegments, Journey journey)
        {
            var passengers = BookingManager.Instance.Passengers;
            decimal bagFee = 0;

            var paxFees = new List<PassengerFee>();
            var bag1 = ResourcesManager.Instance.SsrGroups
                .FirstOrDefault(group => group.SsrGroupCode.Equals(Constants.SsrBagGroup));

            foreach (var pax in passengers)
            {
                if (pax.Value.Fees != null)
                {
                    foreach (var fee in pax.Value.Fees)
                    {
                        if (fee.Type == FeeType.SsrFee && bag1 != null)
                        {
                            if (bag1.Ssrs?.FirstOrDefault(ssr => ssr.SsrCode.Equals(fee.SsrCode)) != null)
                            {
                                paxFees.Add(fee);
                            }
                        }
                    }
                }
            }

            if (!paxFees.Any())
                return bagFee;

            foreach (var segment in allPassengerSegments)
            {
                if (segment.Ssrs != null)
                {
                    foreach (var ssr in segment.Ssrs)
                    {
                        // Matching is by origin alone, so an SSR on any segment departing from the
                        // journey's origin station counts toward this journey.
                        if (ssr.Market.Origin.Equals(journey.DepartureStation))
                        {
                            var discountPresent = paxFees.FirstOrDefault(fee => fee.SsrCode.Equals(ssr.SsrCode));
                            if (discountPresent != null)
                            {
                                var bagFeeUpdate = discountPresent.ServiceCharges
                                                       .Where(charge => charge.Type != ChargeType.Discount)
                                                       .Select(charge => charge.Amount).Sum() -
                                                   discountPresent.ServiceCharges
                                                       .Where(charge => charge.Type == ChargeType.Discount)
                                                       .Select(charge => charge.Amount).Sum();
                                bagFee = bagFee + bagFeeUpdate;
                            }
                        }
                    }
                }
            }

            return bagFee;
        }

        /// <summary>
        /// Uses the same outbound and return split as BuildPassengerGroups; for a one-journey
        /// booking, ReturnSeatFeeTotal is left as it was.
        /// </summary>
        public void BuildSeatFeeTotals()
        {
            var journeys = BookingManager.Instance.PriceSummary.Journeys;
            if (journeys == null || !journeys.Any())
                return;

            BookingManager.Instance.ShoppingCart.OutboundSeatFeeTotal = BuildSeatTotal(journeys[0]);
            if (journeys.Count > 1)
            {
                BookingManager.Instance.ShoppingCart.ReturnSeatFeeTotal = BuildSeatTotal(journeys[1]);
            }
        }

        /// <summary>
        /// Totals seat fees for one journey. It collects ServiceCharge, Note and Discount charges
        /// from every passenger seat fee and keeps those whose Detail starts with the departure
        /// station of one of the journey's segments. Non-discount amounts minus discount amounts
        /// give the total. Example: matching charges of 20, 2 (Note) and 5 (Discount) give 17.
        /// Returns 0 when no passenger has seat fees.
        /// </summary>
        public decimal BuildSeatTotal(Journey journey)
        {
            var passengers = BookingManager.Instance.Passengers;

            decimal returnTotal = 0;

            var paxFees = new List<PassengerFee>();

            foreach (var pax in passengers)
            {
                if (pax.Value.Fees != null)
                {
                    foreach (var fee in pax.Value.Fees)
                    {
                        if (fee.Type == FeeType.SeatFee)
                        {
                            paxFees.Add(fee);
                        }
                    }
                }
            }

            var ssrCharges = new List<NskServiceCharge>();
            if (!paxFees.Any())
               return returnTotal;

            foreach (var pax in paxFees)
            {
                foreach (var charge in pax.ServiceCharges.Where(charge =>
                    charge.Type == ChargeType.ServiceCharge || charge.Type == ChargeType.Note ||
                    charge.Type == ChargeType.Discount))
                {
                    ssrCharges.Add(charge);
                }
            }

            // consolidatedCharges is a deferred query, so the station filter runs once for the fee
            // sum and again for the discount sum.
            var consolidatedCharges =
                ssrCharges.Where(charge =>
                {
                    return journey.SegmentsList.Any(segment =>
                    {
                        // Only the first three characters of Detail are compared with the station
                        // code, ignoring case. A null Detail excludes the charge, and a non-null
                        // Detail shorter than three characters makes Substring throw.
                        return charge.Detail?.Substring(0, 3)?.Equals(segment.DepartureStation, StringComparison.OrdinalIgnoreCase)
                               == true;
                    });
                });

            var seatFees = consolidatedCharges.Where(charge =>
                    charge.Type != ChargeType.Discount)
                .Select(charge => charge.Amount).Sum();
            var seatDiscounts =
                consolidatedCharges.Where(charge => charge.Type == ChargeType.Discount)
                    .Select(charge => charge.Amount).Sum();
            returnTotal = seatFees - seatDiscounts;

            return returnTotal;
        }

        // Group Passengers per Journey/passenger fares
        public List<PaxGroup> BuildPaxGroupsForJourney(Journey journey)
        {
            // For every segment and fare, passenger fares are grouped by type, and one PaxGroup
            // per type is built from the group's first fare and scaled by the booking's count for
            // that type. Groups are not merged across fares or segments. Example: fare price 100,
            // travel fees 10 and 5, tax 8 and AdultCount 2 give FareTotal 200, FeesTotal 30,
            // TaxesTotal 16.
            var segments = journey.Segments?.Items;
            var groupedPaxPassgList = new List<PaxGroup>();
            if (segments != null)
                foreach (var segment in segments)
                {
                    var fares = segment.Fares?.Items;

                    if (fares != null)
                        foreach (var fare in fares)
                        {
                            var passengerFares = fare.PassengerFares;
                            if (passengerFares != null)
                                foreach (var perPaxGroup in passengerFares.GroupBy(passFare => passFare.PassengerType))
                                {
                                    var firstPassegnerFare = perPaxGroup.First();
                                    // The multiplier comes from BookingManager's booking counts,
                                    // not from the number of fares in the group, so those counts
                                    // must be current.
                                    var paxTypeCount = getPaxTypeCount(firstPassegnerFare.PassengerType);

                                    // Get PassengerFare Grouped
                                    var firstServiceCharge = firstPassegnerFare.ServiceCharges.FirstOrDefault(charge =>
                                        charge.Type == ChargeType.FarePrice);
                                    var totalTravelFee = firstPassegnerFare.ServiceCharges.Where(charge =>
                                        charge.Type == ChargeType.TravelFee);
                                    var totalTaxes = firstPassegnerFare.ServiceCharges.Where(charge =>
                                        charge.Type == ChargeType.Tax);
                                    decimal feeTotals = 0;
                                    decimal taxTotals = 0;
                                    foreach (var travelFee in totalTravelFee)
                                    {
                                        feeTotals += travelFee.Amount;
                                    }

                                    foreach (var tax in totalTaxes)
                                    {
                                        taxTotals += tax.Amount;
                                    }


                                    // Get Type
                                    var passengerType = ResourcesManager.Instance.PassengerTypes.FirstOrDefault(
                                        arg => arg.TypeCode == firstPassegnerFare.PassengerType);

                                    // FareTotal reads the FarePrice charge without a null check,
                                    // and PaxGroupTypeName reads the matched passenger type the
                                    // same way, so both must exist for each type.
                                    var paxGroup = new PaxGroup
                                    {
                                        PaxGroupTypeCode = firstPassegnerFare.PassengerType,
                                        FareTotal = firstServiceCharge.Amount * paxTypeCount,
                                        Currency = firstServiceCharge.CurrencyCode,
                                        FeesTotal = feeTotals * paxTypeCount,
                                        TaxesTotal = taxTotals * paxTypeCount,
                                        PaxGroupTypeName = passengerType.Name,
                                        PaxTypeCount = paxTypeCount
                                    };
                                    groupedPaxPassgList.Add(paxGroup);
                                }
                        }
                }

            // Include Additional Pax Group For Infant Count
            var paxDict = BookingManager.Instance.Passengers;
            // Infants attached to a passenger get a group of their own. It is priced from the
            // first infant fee with the infant SSR code whose FlightReference contains the
            // journey's first departure station, scaled by InfantCount. With no matching fee,
            // every total is 0 and Currency is empty.
            if (paxDict.Any(x => x.Value.Infant != null))
            {
                var infantTypeCount = getPaxTypeCount("INF");
                var firstsegment = segments.FirstOrDefault()?.DepartureStation;

                var paxPerJourney = paxDict.Where(x => x.Value.Infant?.Fees != null).SelectMany(y => y.Value.Infant.Fees);
                var passInf = paxPerJourney?.FirstOrDefault(x => x.Code == Constants.SsrInfant && x.FlightReference.Contains(firstsegment));
                var serviceCharge = passInf != null ? passInf.ServiceCharges : null;

                var currency = serviceCharge?.FirstOrDefault().CurrencyCode;

                var firstServiceCharge = serviceCharge?.FirstOrDefault(charge =>
                    charge.Type.ToChargeType() == ChargeType.ServiceCharge);
                var totalTravelFee = serviceCharge?.Where(charge =>
                    charge.Type.ToChargeType() == ChargeType.TravelFee).Sum(o => o.Amount);
                var totalTaxes = serviceCharge?.Where(charge =>
                    charge.Type.ToChargeType() == ChargeType.Tax).Sum(o => o.Amount);

                // The casts turn the nullable products into decimals, and ?? 0 covers a missing
                // fee or charge.
                var paxGroup = new PaxGroup
                {
                    PaxGroupTypeCode = "INF",
                    FareTotal = (decimal)(firstServiceCharge?.Amount * infantTypeCount ?? 0),
                    Currency = firstServiceCharge?.CurrencyCode ?? string.Empty,
                    FeesTotal = (decimal)(totalTravelFee * infantTypeCount ?? 0),
                    TaxesTotal = (decimal)(totalTaxes * infantTypeCount ?? 0),
                    PaxGroupTypeName = "Infant",
                    PaxTypeCount = infantTypeCount
                };
                groupedPaxPassgList.Add(paxGroup);
            }

            return groupedPaxPassgList;
        }

        /// <summary>
        /// Maps a passenger type code to BookingManager's booking count. Any type other than CHD or
        /// INF, including an unknown code, uses AdultCount.
        /// </summary>
        private int getPaxTypeCount(string passengerType)
        {
            switch (passengerType)
            {
                case "ADT":
                    return BookingManager.Instance.Booking.AdultCount;
                case "CHD":
                    return BookingManager.Instance.Booking.ChildCount;
                case "INF":
                    return BookingManager.Instance.Booking.InfantCount;
                default:
                    return BookingManager.Instance.Booking.AdultCount;
            }
        }
    }
}
