/*
 * Turns the JSON body of a booking lookup (a root whose "data" object holds journeys, segments,
 * passengers, contacts, payments, breakdown and add-ons) into model objects, and stores them in
 * shared singletons: BookingManager, BookingRetrievalManager and AncillaryManager.
 * ParseAndLoadBooking is the main entry point. It clears retrieved state, then runs a chain of
 * parsers joined with &&, so the first one that returns false stops the rest.
 * ParseAndLoadPriceSummary fills the price summary, then loads passengers and passenger counts,
 * which the pax group, seat fee and bag fee builders read afterwards. Several parsers catch
 * exceptions, report them through GoAppCenter, and return false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using NskServiceCharge = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.ServiceCharge;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using PassengerSegment = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSegment;
using Journey = MelnoRia.Services.DllCode.MobileViewModels.Models.Journey;
using Leg = MelnoRia.Services.DllCode.MobileViewModels.Models.Leg;
using Segment = MelnoRia.Services.DllCode.MobileViewModels.Models.Segment;
using Contact = MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.Contact;
using LegNest = MelnoRia.Services.DllCode.MobileViewModels.Models.LegNest;
using PassengerFee = MelnoRia.Services.DllCode.MobileServices.Models.Booking.PassengerFee;
using Fare = MelnoRia.Services.DllCode.MobileServices.Models.Fare;
using Fee = MelnoRia.Services.DllCode.MobileServices.Models.Fee;
using PassengerFare = MelnoRia.Services.DllCode.MobileServices.Models.PassengerFare;
using PassengerSeat = MelnoRia.Services.DllCode.MobileServices.Models.PassengerSeat;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    /// <summary>
    /// Declares no fields of its own. Every result is written to, or read from, the manager
    /// singletons, so separate instances of this helper share the same data.
    /// </summary>
    public class BookingServiceHelper : BaseHelper
    {
		/// <summary>
		/// Parses data from GET bookings/$recordlocator and puts the data into the booking manager
		/// </summary>
		public bool ParseAndLoadBooking(JObject content, bool isInState)
		{
			// Need to clear BookingRetrievalManager before the retrieval for seats, ssrs, add ons, payments to be accurately retrieved
			BookingRetrievalManager.Instance.ClearRetrievedProperties();

			//Retrieve booking details and it's underlying passengers
			var success = false;
			if (isInState)
			{
				//Not getting Passenger Seats when in state; this is assigned to express checkin too and not desired
				success = ParseBookingDetailIntoBookingManager(content) && parsePayments(content) &&
				          ParseAssignedSeats(content) && parseBookingManagerContact(content) && ParseAndLoadPriceSummary(content) && ParsePurchasedSsrs(content) && ParsePurchasedAddons(content);
			}
			else
			{
				// The same chain as the in-state branch, with ParsePurchasedSeats added between
				// assigned seats and the contact. Because && short-circuits, a false from any
				// parser leaves every later parser unrun, and the managers those parsers fill keep
				// whatever they held before this call.
				success = ParseBookingDetailIntoBookingManager(content) && parsePayments(content) &&
				          ParseAssignedSeats(content) && ParsePurchasedSeats(content) && parseBookingManagerContact(content) && ParseAndLoadPriceSummary(content) && ParsePurchasedSsrs(content) && ParsePurchasedAddons(content);
			}


			// Saving runs only when the whole chain succeeded. saveMemberBookingToDatabase reads
			// the payments, passengers and detail that the chain has just put into BookingManager.
			if (UserManager.Instance.IsLoggedIn && success)
			{
				saveMemberBookingToDatabase(BookingManager.Instance.BookingDetail);
			}

			return success;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator directly into a Booking Detail
		/// </summary>
		public BookingDetail ParseAndReturnBooking(JObject content)
		{
			// This builds a standalone detail and does not assign it to
			// BookingManager.BookingDetail. jObjectToBookingDetail still runs the passenger
			// service helper and the journey parsing, and it creates an empty BookingManager
			// detail if none exists.
			var BookingDetail = ParseBookingDetail(content);
			var passengers = parsePassengers(content);
			// The passenger list is started empty here and filled below from the converted
			// data.passengers entries.
			BookingDetail.Passengers = new List<MemberBookingPax>();
			BookingDetail.BookingContact = parseBookingContact(content);

			var payments = ReturnPayments(content);
			if (payments != null)
			{
				try
				{
					// Picks the newest payment by CreatedDate. On an empty list FirstOrDefault
					// yields null, so reading Status throws. The catch reports the exception and
					// PaymentStatus keeps its previous value.
					var lastPaymentOnBookingWithApprovalDate = payments.OrderByDescending(x => x.CreatedDate).Take(1).FirstOrDefault();
					BookingDetail.PaymentStatus = lastPaymentOnBookingWithApprovalDate.Status;
				}
				catch (Exception exception)
				{
					GoAppCenter.Instance.SendException(exception);
				}
			}
			// Each passenger is converted with the booking's record locator, so every
			// MemberBookingPax carries the locator of the booking it came from.
			foreach (KeyValuePair<string, Passenger> item in passengers)
			{
				BookingDetail.Passengers.Add(item.Value.ToMemberBookingPax(BookingDetail.RecordLocator));
			}

			return BookingDetail;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator puts the ssrs into the booking manager
		/// </summary>
		public virtual bool ParsePurchasedSsrs(JObject content)
		{
			if (content == null)
			{
				return false;
			}

			// The null-conditional index returns false when either "data" or "journeys" is absent,
			// instead of throwing.
			var journeysJsonContent = content["data"]?["journeys"];
			if (journeysJsonContent == null)
			{
				return false;
			}

			var allPassengerSegments = getAllPassengerSegments(journeysJsonContent);
			if (allPassengerSegments == null)
			{
				return false;
			}

			// SSRs from every passenger on every segment are appended, not replaced.
			// ParseAndLoadBooking calls ClearRetrievedProperties before this runs.
			foreach (var pSeg in allPassengerSegments)
			{
				if (pSeg.Value?.Ssrs != null)
				{
					BookingRetrievalManager.Instance.RetrievedPurchasedSSRS.AddRange(pSeg.Value.Ssrs);
				}
			}

			return true;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator puts the add ons into the booking manager
		/// </summary>
		public virtual bool ParsePurchasedAddons(JObject content)
		{
			if (content == null)
			{
				return false;
			}
			// "addOns" is a JSON object keyed by add-on key, and only the values are kept. A
			// missing object returns false. Since this is the last step of the ParseAndLoadBooking
			// chain, that return alone makes the whole load report failure after everything else
			// has been stored.
			var addOns = content["data"]?["addOns"]?.ToObject<Dictionary<string, AddOn>>();
			if (addOns == null)
			{
				return false;
			}

			foreach (var ao in addOns)
			{
				BookingRetrievalManager.Instance.RetrievedPurchasedAddOns.Add(ao.Value);
			}

			return true;
		}

		/// <summary>
		/// Dissects the data to enumerate all PassengerSegments within a booking (from an Enumerable of journeys)
		/// </summary>
		/// <param name="journeyJsonContent">The parsed jc.data["journeys"] Enumerable</param>
		/// <returns>An enumerated list of PassengerSegment Key/PassengersSegment Value pairs</returns>
		private IEnumerable<KeyValuePair<string, PassengerSegment>> getAllPassengerSegments(JToken journeyJsonContent)
		{
			// Flattens the "segments" arrays of all journeys into one sequence. LINQ evaluation is
			// deferred, so JSON shape errors surface only when the caller enumerates the result.
			var allSegments = journeyJsonContent.SelectMany(jo => jo["segments"]);
			if (allSegments == null)
			{
				return new List<KeyValuePair<string, PassengerSegment>>();
			}

			// Each segment's "passengerSegment" object becomes a dictionary, and the entries are
			// concatenated. The same key can therefore appear once per segment: two passengers on
			// three segments give six pairs.
			var allPassengerSegments = allSegments.SelectMany(se => se["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>());

			return allPassengerSegments;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator
		/// </summary>
		/// <returns>Booking Contact or null</returns>
		private Contact parseBookingContact(JObject content)
		{
			try
			{
				var contacts = content["data"]["contacts"];
				// Prefers the contact stored under key "P". Otherwise the first property's value
				// is used: the first First() gives the JProperty and the second gives its value.
				// An empty contacts object makes First() throw, which the catch turns into a null
				// result.
				var customerContact = contacts["P"] ?? contacts.First().First();

				if (customerContact == null)
				{
					return null;
				}

				// Only the first and last name are copied. A missing "name" node throws and ends
				// in the catch.
				return new Contact
				{
					FirstName = customerContact["name"]["first"].ToString(),
					LastName = customerContact["name"]["last"].ToString()
				};
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return null;
			}
		}
	    private bool parseBookingManagerContact(JObject content)
	    {
		    // Searches the contact values by contactTypeCode "P" rather than by key. This runs
		    // before the try, so a missing "contacts" object throws out of this method. When no
		    // primary contact exists, it returns true and leaves BookingManager.BookingContact
		    // unchanged, so the chain continues.
		    var customerContact = content["data"]["contacts"].Values().FirstOrDefault(x => x.Value<string>("contactTypeCode") == "P");
			if (customerContact == null)
			{
				return true;
			}
		    try
		    {
			    BookingContact bookingContact = new BookingContact();
				// ToObject maps the flat properties. The nested address and phone arrays do not
				// line up with BookingContact, so they are copied by hand below.
				bookingContact = customerContact.ToObject<BookingContact>();

				var address = customerContact["address"];
				bookingContact.AddressLine1 = address["lineOne"]?.ToString();
				bookingContact.City = address["city"]?.ToString();
				bookingContact.PostalCode = address["postalCode"]?.ToString();
				bookingContact.CountryCode = address["countryCode"]?.ToString();

				var phoneNumbers = customerContact["phoneNumbers"];
				if (phoneNumbers.HasValues)
				{
					// Phone type 1 fills HomePhone and type 2 fills WorkPhone; the first match of
					// each type wins. Other types are ignored, and a missing type leaves the field
					// null.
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

	    private void saveMemberBookingToDatabase(BookingDetail bookingDetail)
	    {
			// Ordering ascending by ApprovalDate and taking the last item gives the payment with
			// the latest approval date. The result is null when Payments, its items or the list
			// itself are null or empty, and then PaymentStatus is left unchanged.
			// ParseAndReturnBooking instead orders by CreatedDate.
			var lastPaymentOnBookingWithApprovalDate =
					    BookingManager.Instance.Payments?.items?.OrderBy(payment => payment.ApprovalDate)
						    ?.LastOrDefault();

			if (lastPaymentOnBookingWithApprovalDate != null)
			{
				bookingDetail.PaymentStatus = lastPaymentOnBookingWithApprovalDate.Status;
			}

		    // The passenger list is rebuilt from the manager's passengers whenever the manager
		    // holds some. The singleton detail is what gets saved, not the argument.
		    if (BookingManager.Instance.Passengers?.Count > 0)
		    {
			    bookingDetail.Passengers = ConvertToMemberPax(BookingManager.Instance.Passengers, BookingManager.Instance.BookingDetail.RecordLocator);
		    }
			
		    UserManager.Instance.SaveMemberBookingToDatabase(BookingManager.Instance.BookingDetail);
	    }

		/// <summary>
		/// Output order follows the dictionary's enumeration order. Every entry gets the same
		/// record locator.
		/// </summary>
		public List<MemberBookingPax> ConvertToMemberPax(Dictionary<string, Passenger> passengers, string recordLocator)
	    {
		    var memberBookingPaxList = new List<MemberBookingPax>();
		    foreach (KeyValuePair<string, Passenger> item in passengers)
		    {
			    memberBookingPaxList.Add(item.Value.ToMemberBookingPax(recordLocator));
		    }
		    return memberBookingPaxList;
	    }
		/// <summary>
		/// Parses data from GET bookings/$recordlocator and puts the data into the respective help classes
		/// </summary>
		private Dictionary<string, Passenger> parsePassengers(JObject content)
		{
			return jObjectToPassengersDictionary(content);
		}

		private bool parsePassengersIntoBookingManager(JObject content)
		{
			try
			{
				BookingManager.Instance.Passengers = jObjectToPassengersDictionary(content);

				// Counts are rebuilt only in the CheckIn and Manage flows. ResetPassengerCounts
				// runs first so that a repeated load does not add to old counts.
				if (BookingManager.Instance.Flow.Equals(BookingManager.Flows.CheckIn) || BookingManager.Instance.Flow.Equals(BookingManager.Flows.Manage))
				{
					if (BookingManager.Instance.Passengers != null)
					{
						BookingManager.Instance.ResetPassengerCounts();

						foreach (var item in BookingManager.Instance.Passengers)
						{
							if (!string.IsNullOrEmpty(item.Value.TypeCode))
							{
								switch (item.Value.TypeCode)
								{
									case "ADT":
										// An adult with an Infant attached also raises
										// InfantCount, and so does a separate "INF" passenger.
										// Example: two ADT (one with an infant) and one CHD give
										// Adult 2, Child 1, Infant 1. Unknown or empty type codes
										// are not counted.
										BookingManager.Instance.Booking.AdultCount++;
										if (item.Value.Infant != null)
										{
											BookingManager.Instance.Booking.InfantCount++;
										}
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

			// Returns true even when Passengers ended up null, because
			// jObjectToPassengersDictionary reports its own deserialization error and returns
			// null.
			return true;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return false;
			}
		}

		private Dictionary<string, Passenger> jObjectToPassengersDictionary(JObject content)
		{
			// This lookup sits outside the try, so a missing "data" object throws to the caller.
			// Only deserialization errors are turned into a null result.
			var passengers = content["data"]["passengers"];

			try
			{
				var passengersDictionary = passengers.ToObject<Dictionary<string, Passenger>>();
				return passengersDictionary;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return null;
			}
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator and puts the data into the booking detail
		/// </summary>
		public bool ParseAndLoadJourneys(JObject content)
		{
			try
			{
				//Get all journeys
				var journeys = new List<CheckInJourney>();
				// The List<CheckInJourney> overload of parseSegments is chosen by argument type.
				// It allocates its own list, so the empty list passed in is not the one returned.
				var checkInJourneys = parseSegments(content, journeys);

				BookingManager.Instance.BookingDetail.CheckInJourneys = checkInJourneys;
				return true;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return false;
			}
		}

		public bool ParseAndLoadFareRule(JObject content)
		{
			try
			{
				// Each call appends one rule. The list is created on first use and never cleared
				// here.
				var fareRule = content["data"].ToObject<FareRule>();
				if (BookingManager.Instance.FareRules == null)
				{
					BookingManager.Instance.FareRules = new List<FareRule>();
				}

				BookingManager.Instance.FareRules.Add(fareRule);
				return true;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return false;
			}
		}

		public bool ParseAssignedSeats(JObject content)
		{
			if (content == null)
			{
				return false;
			}

			// There is no null-conditional here, so a response without data.journeys throws
			// instead of returning false.
			var journeysJsonContent = content["data"]["journeys"];
			var passengerSeats = new List<PassengerSeat>();

			foreach (var jo in journeysJsonContent)
			{
				foreach (var seg in jo["segments"])
				{
					// Each segment's "passengerSegment" object is required. Null seat entries are
					// skipped.
					var passengerSegments = seg["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>();
					foreach (var passengerSegment in passengerSegments)
					{
						var seats = passengerSegment.Value?.Seats;
						if (seats != null)
						{
							foreach (var seat in seats)
							{
								if (seat != null)
								{
									passengerSeats.Add(seat);
								}
							}
						}
					}
				}

				// The assignment sits inside the journey loop while passengerSeats keeps
				// accumulating, so after the loop the property holds seats from all journeys. When
				// there are zero journeys, the property is never assigned and keeps its earlier
				// value.
				AncillaryManager.Instance.PreviouslyAssignedSeats = passengerSeats.Any() ? passengerSeats : new List<PassengerSeat>();
			}

			return true;
		}

		public bool ParsePurchasedSeats(JObject content)
		{
			if (content == null)
			{
				return false;
			}

			var journeysJsonContent = content["data"]?["journeys"];
			var purchasedSeats = new List<PassengerSeat>();

			foreach (var jo in journeysJsonContent)
			{
				var segments = jo["segments"];
				if (segments == null)
				{
					// A missing "segments" or "passengerSegment" returns false part-way through.
					// Any CommittedPurchasedSeats already set for earlier journeys stays in place.
					return false;
				}
				foreach (var seg in segments)
				{
					var passengerSegments = seg["passengerSegment"]?.ToObject<Dictionary<string, PassengerSegment>>();
					if (passengerSegments == null)
					{
						return false;
					}
					foreach (var passengerSegment in passengerSegments)
					{
						var seats = passengerSegment.Value?.Seats;
						if (seats != null)
						{
							foreach (var seat in seats)
							{
								if (seat != null)
								{
									purchasedSeats.Add(seat);
								}
							}
						}
					}
				}

				// As in ParseAssignedSeats, the final assignment after the last journey holds
				// seats from every journey, and zero journeys leave the property untouched.
				AncillaryManager.Instance.CommittedPurchasedSeats = purchasedSeats.Any() ? purchasedSeats : new List<PassengerSeat>();
			}

			return true;
		}

		private AssignedSeats getAssignedSeats(KeyValuePair<string, JToken> item, JObject content)
		{
			//Get the Assigned Seats
			var assignedSeats = item.Value.ToObject<AssignedSeats>();

			//Get all journeys within this Assigned Seats object
			assignedSeats.Journeys.Items = parseSegments(content["assignedSeats"], assignedSeats.Journeys.Items);

			return assignedSeats;
		}

		/// <summary>
		/// Journeys are matched to the "journeys.items" array by position. The list must have at
		/// least as many entries as that array, or indexing throws.
		/// </summary>
		private List<Journey> parseSegments(JToken tokenValue, List<Journey> journeys)
		{
			var allJourneys = tokenValue["journeys"]["items"];

			//Get all journey segments and assign them to each journey
			for (var i = 0; i < allJourneys.Count(); i++)
			{
				var allSegments = allJourneys[i]["segments"];
				journeys[i].Segments = allSegments.ToObject<Segments>();
			}

			return journeys;
		}

		private bool parsePayments(JObject content)
		{
			if (content == null)
			{
				return false;
			}

			// BookingManager and BookingRetrievalManager end up sharing the same list reference,
			// which is null when the response has no payments.
			BookingManager.Instance.Payments.items = ReturnPayments(content);
			BookingRetrievalManager.Instance.RetrievedPayments.items = BookingManager.Instance.Payments.items;
			// A missing breakdown or balanceDue casts to a null decimal?, so BalanceDue becomes 0.
			BookingManager.Instance.Payments.BalanceDue = (decimal?)content["data"]?["breakdown"]?["balanceDue"] ?? 0;

			return true;
		}

		public List<PaymentOnBooking> ReturnPayments(JObject content)
		{
			if (content == null)
			{
				return null;
			}

			// A missing "payments" node returns null, but a missing "data" object throws here.
			var paymentContent = content["data"]["payments"];
			if (paymentContent == null)
			{
				return null;
			}

			return paymentContent.ToObject<List<PaymentOnBooking>>();
		}

		public bool ParseServerInfo(JObject content)
		{
			if (content == null)
			{
				return false;
			}

			// Scans only top-level properties for "serverInfo". Its absence still returns true and
			// leaves ServerInfo unchanged.
			foreach (KeyValuePair<string, JToken> item in content)
			{
				if (item.Key == "serverInfo")
				{
					BookingManager.Instance.ServerInfo = item.Value.ToObject<ServerInfo>();
				}
			}
			return true;
		}

		public BookingDetail ParseCheckInJourneys(JToken tokenValue, BookingDetail bookingDetail)
		{
			if (tokenValue == null || bookingDetail == null)
			{
				return null;
			}

			try
			{
				// A token without "checkInJourneys" makes the next line throw. The catch reports
				// it and returns null, and the passed detail keeps its old journeys.
				var checkInJourneysToken = tokenValue["checkInJourneys"];
				bookingDetail.CheckInJourneys = checkInJourneysToken.ToObject<List<CheckInJourney>>();
				return bookingDetail;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return null;
			}
		}
		
		public BookingDetail ParseBookingDetail(JObject content)
		{
			try
			{
				// Returns null for null content as well as for any parse exception, so callers
				// cannot tell the two apart.
				var bookingDetail = jObjectToBookingDetail(content);
				return bookingDetail;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return null;
			}
		}

		public bool ParseBookingDetailIntoBookingManager(JObject content)
		{
			try
			{
				BookingManager.Instance.BookingDetail = jObjectToBookingDetail(content);
				return true;
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
				return false;
			}
		}

		//Parsing Methods
		private BookingDetail jObjectToBookingDetail(JObject content)
		{
			if (content == null)
			{
				return null;
			}

			var data = content["data"];
			var bookingDetail = new BookingDetail();

			// recordLocator and locators.numericRecordLocator are required, and a missing one
			// throws to the caller's catch. bookingKey is optional and may stay null.
			bookingDetail.RecordLocator = data["recordLocator"].ToString();
			var locators = data["locators"];

			bookingDetail.NumericRecordLocator = locators["numericRecordLocator"].ToString();
			bookingDetail.BookingKey = data["bookingKey"]?.ToString();

			var dateString = data["info"]["bookedDate"].ToString();
			// An unparseable bookedDate leaves the out value at DateTime.MinValue, which is stored
			// as is.
			DateTime.TryParse(dateString, out DateTime bookingDate);
			bookingDetail.BookingDate = bookingDate;

			// Resolves a fresh IPassengerServiceHelper instance and hands it the whole response,
			// as a side effect of building the detail.
			DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance).ParseAndLoad(content);

			// When the status text matches no BookingStatus member, TryParse leaves the default
			// enum value, and its name is what gets stored.
			Enum.TryParse(data["info"]["status"].ToString(), out BookingStatus status);
			bookingDetail.Status = status.ToString();

			// Passing "data" means parseSegments reads data["journeys"] and data["recordLocator"].
			bookingDetail.CheckInJourneys = parseSegments(data, bookingDetail.CheckInJourneys);

			// AddOns is null when the response has no "addOns" object.
			bookingDetail.AddOns = data != null ? data["addOns"]?.ToObject<Dictionary<string, AddOn>>() : null;

			// Only guarantees that BookingManager has some detail object. The detail built here is
			// returned and is stored only by callers such as ParseBookingDetailIntoBookingManager.
			if (BookingManager.Instance.BookingDetail == null)
			{
				BookingManager.Instance.BookingDetail = new BookingDetail();
			}

			return bookingDetail;
		}

		private List<CheckInJourney> parseSegments(JToken tokenValue, List<CheckInJourney> checkInJourneys)
		{
			// Falls back to the "data" token when there is no "journeys" key.
			var journeys = tokenValue["journeys"] ?? tokenValue["data"];
			// The incoming list is replaced by a new one presized to the journey count.
			checkInJourneys = new List<CheckInJourney>(journeys.Count());
			foreach (var jo in journeys)
			{
				var checkInJourney = new CheckInJourney();
				checkInJourney.Journey = jo.ToObject<Journey>();
				checkInJourney.Journey.RecordLocator = tokenValue["recordLocator"]?.ToString();
				//Get Journey Segments
				checkInJourney.Journey.Segments.Items = parseJourneySegments(jo);

				//CheckInJourney Segment Property Initialization
				//First Segment - Standard Time of Departure + Departure Station
				checkInJourney.Journey.StandardTimeOfDeparture = checkInJourney.Journey.Segments.Items[0].Std;
				// Requires at least one segment. The journey takes its departure from the first
				// segment and its arrival from the last. Example: A→B then B→C gives origin A,
				// destination C, STD of A→B and STA of B→C.
				checkInJourney.Journey.StandardTimeOfArrival = checkInJourney.Journey.Segments.Items[checkInJourney.Journey.Segments.Items.Count - 1].Sta;

				checkInJourney.Journey.Origin = checkInJourney.Journey.Segments.Items[0].DepartureStation;
				checkInJourney.Journey.Destination = checkInJourney.Journey.Segments.Items[checkInJourney.Journey.Segments.Items.Count - 1].ArrivalStation;

				// Enum.Parse throws for a flight type that is not a FlightType member. A numeric
				// string such as "1" is normalized to the member's name.
				checkInJourney.Journey.JourneyFlightType = Enum.Parse(typeof(FlightType), checkInJourney.Journey.JourneyFlightType).ToString();

				//Legacy
				checkInJourney.ArrivalStation = checkInJourney.Journey.ArrivalStation;
				checkInJourney.DepartureStation = checkInJourney.Journey.DepartureStation;
				checkInJourney.ArrivalDate = checkInJourney.Journey.StandardTimeOfArrival;
				checkInJourney.DepartureDate = checkInJourney.Journey.StandardTimeOfDeparture;

				checkInJourney.JourneyFlightType = checkInJourney.Journey.JourneyFlightType;

				checkInJourney.Stops = checkInJourney.Journey.Stops;

				//Initialize all passengers are checked in flag
				checkInJourney.AllPassengersCheckedIn = checkInJourney.Journey.Segments.Items.TrueForAll(s =>
					s.PassengerSegments.TrueForAll(p => p.LiftStatus == LiftStatus.CheckedIn));

				// Settings are read from the database once per journey. updateCheckinWindow
				// derives the open and close times from them.
				var bookingCheckInSettings = DatabaseManager.Instance.GetBookingCheckInSettings();
				updateCheckinWindow(checkInJourney, bookingCheckInSettings);

				checkInJourneys.Add(checkInJourney);

				// Sell keys are appended on every call and not cleared here, so repeated parses
				// add the same keys again.
				BookingManager.Instance.JourneySellKeys.Add(checkInJourney.Journey.SellKey);
			}

			return checkInJourneys;
		}

		public void ParseAndLoadCheckInRequirements(string journeyKey, JObject jObject)
		{
			// Takes the value of the response's first property, for example the object under
			// "data", and deserializes it as the requirements.
			var jToken = jObject?.Children().FirstOrDefault()?.Children().FirstOrDefault();
			if (jToken != null)
			{
				var checkinRequirements = jToken.ToObject<CheckinRequirements>();
				BookingManager.Instance.AddOrUpdateCheckinRequirements(journeyKey, checkinRequirements);

				var outbound = BookingManager.Instance.BookingDetail.CheckInJourneys.Find(c => c.Journey.SellKey == journeyKey);

				if (outbound != null)
				{
					// The status is recomputed right after the requirements are stored for this
					// sell key, and CanCheckIn is true only for Open.
					outbound.CoreCheckInStatus = CheckInManager.Instance.DetermineCoreCheckInStatus(outbound);
					outbound.CanCheckIn = outbound.CoreCheckInStatus == CoreCheckInStatus.Open;
				}
			}
		}

		private void updateCheckinWindow(CheckInJourney checkInJourney, BookingCheckInSettings bookingCheckInSettings)
		{
			var departureDate = checkInJourney.Journey.DepartureDate;
			var station = ResourcesManager.Instance.Stations.FirstOrDefault(arg =>
				arg.IATACode == checkInJourney.DepartureStation);

			// The local departure time is converted to UTC using the departure station's time
			// zone. Example: a 10:00 UTC departure with a 24-hour open offset and a 1-hour close
			// offset opens at 10:00 the day before and closes at 09:00.
			var departureUtcDate = TimeZoneHelper.ConvertToUtc(departureDate, station.TimeZoneCode);
			// A null offset leaves the matching window date at whatever value it already had.
			if (bookingCheckInSettings.CheckedInOpenOffset != null)
			{
				checkInJourney.CheckInOpenUtcDate =
					departureUtcDate - bookingCheckInSettings.CheckedInOpenOffset.GetValueOrDefault();
			}

			if (bookingCheckInSettings.CheckedInCloseOffset != null)
			{
				checkInJourney.CheckInCloseUtcDate =
					departureUtcDate - bookingCheckInSettings.CheckedInCloseOffset.GetValueOrDefault();
			}
		}

		private DateTime parseDate(JToken jToken)
		{
			// An unparseable value yields DateTime.MinValue rather than throwing.
			DateTime.TryParse(jToken.ToString(), out DateTime parsedDate);
			return parsedDate;
		}

		private List<CheckInJourney> parsePassengerFares(JToken tokenValue, List<CheckInJourney> checkInJourneys)
		{
			var journeys = tokenValue["checkInJourneys"];

			// Indices i, j and z walk the JSON and the models in step. The models must have been
			// built from the same token, in the same order and with equal counts.
			for (var i = 0; i < journeys.Count(); i++)
			{
				var segments = journeys[i]["journey"]["segments"]["items"];
				for (var j = 0; j < segments.Count(); j++)
				{
					var fares = segments[j]["fares"]["items"];
					for (var z = 0; z < fares.Count(); z++)
					{
						checkInJourneys[i].Journey.Segments.Items[j].Fares.Items[z].PassengerFares.Add(fares[z]
							["passengerFare"].ToObject<PassengerFare>());
					}
				}
			}

			return checkInJourneys;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator and puts the data into the respective help classes
		/// </summary>
		/// <param name="content">JSON string from the complete server Message that contains Price Summary Information</param>
		public bool ParseAndLoadPriceSummary(JObject content)
		{
			// A null summary keeps the previous BookingManager.PriceSummary. The method returns
			// true whatever the sub-steps did.
			var priceSummary = ParsePriceSummary(content);

			if (priceSummary != null)
			{
				BookingManager.Instance.PriceSummary = priceSummary;
			}

			var priceBreakdown = ParsePriceBreakDown(content);
			if (priceBreakdown != null)
			{
				BookingManager.Instance.PriceBreakdown = priceBreakdown;
			}
			// Passengers and counts must load before the builders below, which read
			// BookingManager.Passengers and the Booking counts. The builders also read
			// PriceSummary.Journeys, which is why the summary is set first.
			parsePassengersIntoBookingManager(content);
			BuildPassengerGroups();
			BuildSeatFeeTotals();
			BuildBagFeeTotals(content);

			return true;
		}

		public PriceBreakdown ParsePriceBreakDown(JObject content)
		{
			var priceBreakdown = new PriceBreakdown();
			// A missing "breakdown" yields an empty PriceBreakdown rather than null. A missing
			// "data" object throws.
			var pbreakdown = content["data"]["breakdown"];
			if (pbreakdown != null)
			{
				priceBreakdown = pbreakdown.ToObject<PriceBreakdown>();
			}
			return priceBreakdown;
		}

		/// <summary>
		/// Parses data from GET bookings/$recordlocator and puts the data into the respective help classes
		/// </summary>
		/// <param name="content">JSON string from the complete server Message that contains Price Summary Information</param>
		public PriceSummary ParsePriceSummary(JObject content)
		{
			var priceSummary = new PriceSummary();

			// Returns null unless both "data" and "breakdown" exist.
			if (content["data"] != null && content["data"]["breakdown"] != null)
			{
				var priceData = content["data"];
				// An unparseable balanceDue leaves 0. The journey dates below likewise fall back
				// to DateTime.MinValue.
				decimal.TryParse(content["data"]["breakdown"]["balanceDue"].ToString(), out decimal balanceDue);

				priceSummary.BalanceDue = balanceDue;

				priceSummary.BookingCurrency = priceData["currencyCode"].ToString();

				foreach (var journeyItem in priceData["journeys"])
				{
					var journey = new Journey();
					DateTime.TryParse(journeyItem["designator"]["arrival"].ToString(),
						out DateTime arrivalDateTime);
					DateTime.TryParse(journeyItem["designator"]["departure"].ToString(),
						out DateTime departureDateTime);

					journey.STA = arrivalDateTime;
					journey.STD = departureDateTime;

					journey.DepartureStation =
						journeyItem["designator"]["origin"].ToString();
					journey.ArrivalStation =
						journeyItem["designator"]["destination"].ToString();

					int.TryParse(journeyItem["stops"].ToString(), out int stops);

					journey.Stops = stops;
					var flightType = journeyItem["flightType"].ToString();
					// Unlike the other fields, an unknown flight type throws here, and the
					// exception is not caught in this method.
					journey.JourneyFlightType = Enum.Parse(typeof(FlightType), flightType).ToString();

					journey.SellKey = journeyItem["journeyKey"].ToString();
					// SegmentsList and Segments.Items reference the same list, so a change through
					// one is seen through the other.
					journey.SegmentsList = parseJourneySegments(journeyItem);
					journey.Segments.Items = journey.SegmentsList;

					// The "passengers" object is passed so that parsePaxGroups can count
					// passengers per type code.
					journey.PaxGroups = parsePaxGroups(journey, priceData["passengers"]);
					priceSummary.Journeys.Add(journey);
				}

				var promoCode = priceData["typeOfSale"]["promotionCode"]?.ToString();
				if (!string.IsNullOrEmpty(promoCode))
				{
					priceSummary.PromotionCode = promoCode;
				}

				return priceSummary;
			}

			return null;
		}

		private List<PaxGroup> parsePaxGroups(Journey journey, JToken passengersData)
		{
			var paxGroups = journey.PaxGroups;
			var feeTags = ResourcesManager.Instance.FeeTags;

			var paxTypeCodes = new List<string>();

			foreach (var passengerData in passengersData)
			{
				// Each item is a JProperty, so Children() reaches its value object. Its
				// passengerTypeCode is collected once per passenger and later counted per type.
				var passengerTypeCode = passengerData.Children()["passengerTypeCode"].First().Value<string>();
				paxTypeCodes.Add(passengerTypeCode);
			}

			foreach (var segment in journey.SegmentsList)
			{
				foreach (var fare in segment.Fares.Items)
				{
					if (fare.PassengerFares == null) continue;
					foreach (var paxFareItem in fare.PassengerFares)
					{
						PaxGroup paxGroup;
						// Only the first fare seen for a passenger type creates a group. Later
						// fares of the same type, on other segments or fares, are skipped, so a
						// two-segment journey prices each type from its first segment only.
						paxGroup = paxGroups.FirstOrDefault(x => x.PaxGroupTypeCode == paxFareItem.PassengerType);
						if (paxGroup == null)
						{
							paxGroup = new PaxGroup();
							paxGroup.PaxGroupTypeCode = paxFareItem.PassengerType;
							if (paxFareItem.PassengerType == "ADT")
							{
								paxGroup.PaxGroupTypeName = AppResources.Adult;
							}
							else if (paxFareItem.PassengerType == "CHD")
							{
								paxGroup.PaxGroupTypeName = AppResources.Child;
							}
							else if (paxFareItem.PassengerType == "INF")
							{
								paxGroup.PaxGroupTypeName = AppResources.Infant;
							}

							paxGroup.Currency = paxFareItem.CurrencyCode;

							paxGroup.PaxTypeCount = paxTypeCodes.Where(x => x == paxFareItem.PassengerType).Count();

							paxGroup.FeesTaxesItemized = new FeesTaxesItemized();
							paxGroup.FeesTaxesItemized.Fees = new List<Fee>();
							paxGroup.FeesTaxesItemized.Taxes = new List<Tax>();

							foreach (var serviceChargeItem in paxFareItem.ServiceCharges)
							{
								// A charge with neither code nor ticket code is taken as the base
								// fare. It is assigned, not added, so the last such charge wins.
								if (serviceChargeItem.Code == null && serviceChargeItem.TicketCode == null)
								{
									paxGroup.FareTotal = serviceChargeItem.Amount;
								}
								else
								{
									// Codes with no matching fee tag are ignored, and tags of type
									// BaseFare add nothing. Example: two Tax charges of 10 and 5
									// give TaxesTotal 15, with both listed in Taxes.
									var feeTag = feeTags.FirstOrDefault(x => x.FeeCode == serviceChargeItem.Code);
									if (feeTag != null)
									{
										if (feeTag.FeeType == FeeType.Tax)
										{
											paxGroup.TaxesTotal += serviceChargeItem.Amount;
											paxGroup.FeesTaxesItemized.Taxes.Add(serviceChargeItem.ToTax());
											paxGroup.FeesTaxesItemized.TaxesTotalPerPax = paxGroup.TaxesTotal;
										}
										else if (feeTag.FeeType != FeeType.BaseFare)
										{
											paxGroup.FeesTotal += serviceChargeItem.Amount;

											paxGroup.FeesTaxesItemized.Fees.Add(serviceChargeItem.ToFee());
											paxGroup.FeesTaxesItemized.FeesTotalPerPax = paxGroup.FeesTotal;
										}

										paxGroup.FeesTaxesItemized.PaxType = paxFareItem.PassengerType;
									}
								}
							}

							paxGroups.Add(paxGroup);
						}
					}
				}
			}

			return paxGroups;
		}

		public List<Leg> ParseLegs(JToken segment)
		{
			var allLegs = segment["legs"];
			var legs = new List<Leg>();

			foreach (var jo in allLegs)
			{
				//Leg ToObject
				var leg = jo.ToObject<Leg>();
				var designator = jo["designator"];
				leg.ArrivalStation = designator["destination"].ToString();
				leg.DepartureStation = designator["origin"].ToString();
				leg.Sta = parseDate(designator["arrival"]);
				leg.Std = parseDate(designator["departure"]);

				// Operating carrier values are set first, but the carrier code and flight number
				// are overwritten below from the segment identifier. Only OpSuffix keeps the
				// operating value, and it falls back to a space when absent or null.
				leg.FlightDesignator = new FlightDesignator
				{
					CarrierCode = jo["operatingCarrier"] == null ? string.Empty : jo["operatingCarrier"].ToString(),
					FlightNumber = jo["operatingFlightNumber"] == null ? string.Empty : jo["operatingFlightNumber"].ToString(),
					OpSuffix = jo["operatingOpSuffix"] == null ? ' ' : jo["operatingOpSuffix"].Value<char?>() ?? ' '
				};

				var itemDesignator = segment["identifier"].ToObject<FlightDesignator>();

				leg.FlightDesignator.CarrierCode = itemDesignator.CarrierCode;
				leg.FlightDesignator.FlightNumber = itemDesignator.FlightNumber;

				//Leg SSRs ToObject
				leg.LegSsrs = new LegSsrs
				{
					Items = jo["ssrs"].ToObject<List<LegSsr>>()
				};

				//Leg Nests ToObject
				leg.LegNests = new LegNests
				{
					Items = jo["nests"].ToObject<List<LegNest>>()
				};

				if (leg.LegNests?.Items != null)
				{
					// Nest j's leg classes come from "nests"[j], so the list order must match the
					// JSON array order.
					for (var j = 0; j < leg.LegNests.Items.Count; j++)
					{
						leg.LegNests.Items[j].LegClasses = new LegClasses
						{
							Items = jo["nests"][j]["legClasses"].ToObject<List<LegClass>>()
						};
					}
				}

				//Leg Add to list
				legs.Add(leg);
			}

			return legs;
		}

		private List<Segment> parseJourneySegments(JToken dataJourney)
		{

			//Get all segments for this journey
			var allSegments = dataJourney["segments"];
			var journeySegments = new List<Segment>();

			foreach (var segment in allSegments)
			{
				var jSegment = segment.ToObject<Segment>();
				var designator = segment["designator"];

				jSegment.ArrivalStation = designator["destination"].ToString();
				jSegment.Origin = designator["origin"].ToString();
				jSegment.ArrivalTime = parseDate(designator["arrival"]);
				jSegment.DepartureTime = parseDate(designator["departure"]);
				jSegment.Sta = jSegment.ArrivalTime;
				jSegment.Std = jSegment.DepartureTime;

				// "passengerSegment" is an object keyed per passenger, and Values() walks each
				// entry.
				var passAndSeatSegments = segment["passengerSegment"].Values();

				foreach (var passAndSeatSegment in passAndSeatSegments)
				{
					var passengerSegment = passAndSeatSegment.ToObject<PassengerSegment>();
					var passengerSeats = passAndSeatSegment["seats"]?.ToObject<List<PassengerSeat>>();
					if (passengerSeats != null)
					{
						// PaxSeats is overwritten for each passenger that has seats, so it ends
						// with the last such passenger's list. Every list is also added to
						// AncillaryManager's previously assigned seats.
						jSegment.PaxSeats = passengerSeats;
						AncillaryManager.Instance.AddToPreviouslyAssignedSeats(passengerSeats);
					}

					jSegment.PassengerSegments.Add(passengerSegment);
				}

				// A "fares" array is required on every segment, and each fare is appended in array
				// order.
				foreach (var f in segment["fares"])
				{
					var fare = f.ToObject<Fare>();
					jSegment.Fares.Items.Add(fare);
				}

				// Legs are parsed with the segment token so each leg can take its carrier and
				// flight number from the segment identifier.
				var legs = ParseLegs(segment);
				jSegment.LegItems.Items.AddRange(legs);

				journeySegments.Add(jSegment);
			}

			return journeySegments;
		}

		public void BuildPassengerGroups()
		{
			// Requires PriceSummary to be set. The first journey is treated as outbound and the
			// second as return; further journeys get no groups.
			var journeys = BookingManager.Instance.PriceSummary.Journeys;
			if (journeys == null || !journeys.Any())
			{
				return;
			}

			BookingManager.Instance.ShoppingCart.OutboundPassengerGroups = BuildPaxGroupsForJourney(journeys?[0]);

			if (journeys.Count > 1)
			{
				BookingManager.Instance.ShoppingCart.ReturnPassengerGroups = BuildPaxGroupsForJourney(journeys?[1]);
			}
		}

		public void BuildBagFeeTotals(JObject content)
		{
			if (content == null)
			{
				return;
			}

			// Passenger segments from all journeys are pooled here. BuildBagFeeTotal picks the
			// ones for its journey by SSR market origin.
			var journeysData = content["data"]["journeys"];
			var allPassengerSegments = new List<PassengerSegment>();

			foreach (var jo in journeysData)
			{
				foreach (var segment in jo["segments"])
				{
					var passengerSegments = segment["passengerSegment"].ToObject<Dictionary<string, PassengerSegment>>();
					if (passengerSegments != null)
					{
						foreach (var segItem in passengerSegments)
						{
							allPassengerSegments.Add(segItem.Value);
						}
					}
				}
			}

			// The bag totals depend on PriceSummary journeys. With none, the cart totals keep
			// their previous values.
			var journeys = BookingManager.Instance.PriceSummary.Journeys;
			if (journeys == null || !journeys.Any())
			{
				return;
			}

			BookingManager.Instance.ShoppingCart.OutboundBagFeeTotal =
				BuildBagFeeTotal(allPassengerSegments, journeys?[0]);

			if (journeys.Count > 1)
			{
				BookingManager.Instance.ShoppingCart.ReturnBagFeeTotal =
					BuildBagFeeTotal(allPassengerSegments, journeys?[1]);
			}
		}

		public decimal BuildBagFeeTotal(List<PassengerSegment> allPassengerSegments, Journey journey)
		{
			var paxList = BookingManager.Instance.Passengers;
			var bagFeeTotal = 0.0m;

			var passengerFees = new List<PassengerFee>();
			// Bag SSRs are those in the resource SSR group whose code equals
			// Constants.SsrBagGroup. If that group is missing, no fee qualifies and the total is
			// 0.
			var bagGroup = ResourcesManager.Instance.SsrGroups.FirstOrDefault(group => group.SsrGroupCode.Equals(Constants.SsrBagGroup));

			foreach (var pax in paxList)
			{
				if (pax.Value.Fees != null)
				{
					foreach (var fee in pax.Value.Fees)
					{
						// A fee counts only if it is an SSR fee whose SSR code appears in the bag
						// group.
						if (fee.Type == FeeType.SsrFee && bagGroup != null)
						{
							var bagItem = bagGroup.Ssrs?.FirstOrDefault(ssr => ssr.SsrCode.Equals(fee.SsrCode));
							if (bagItem != null)
							{
								passengerFees.Add(fee);
							}
						}
					}
				}
			}

			if (!passengerFees.Any())
			{
				return bagFeeTotal;
			}

			foreach (var pSeg in allPassengerSegments)
			{
				// Check to make sure not null for marketing airline tickets
				if (pSeg.Ssrs != null)
				{
					foreach (var ssr in pSeg.Ssrs)
					{
						// An SSR belongs to this journey when its market origin equals the
						// journey's departure station.
						if (ssr.Market.Origin.Equals(journey.DepartureStation))
						{
							// For each matching SSR, the first fee with the same SSR code is used,
							// so every SSR instance adds that fee's net amount once. Two bag SSRs
							// with one code add the first fee's net twice.
							var bagFee = passengerFees.FirstOrDefault(fee => fee.SsrCode.Equals(ssr.SsrCode));
							if (bagFee != null)
							{
								// Discount charges are summed and subtracted. Example: charges 30
								// and 5 with a discount of 10 give 25.
								var baggageTotal = bagFee.ServiceCharges.Where(charge => !(charge.Type == ChargeType.Discount)).Sum(charge => charge.Amount) - bagFee.ServiceCharges.Where(charge => charge.Type == ChargeType.Discount).Sum(charge => charge.Amount);
								bagFeeTotal += baggageTotal;
							}
						}
					}
				}
			}
			return bagFeeTotal;
		}

		public void BuildSeatFeeTotals()
		{
			var journeys = BookingManager.Instance.PriceSummary.Journeys;
			if (journeys == null || !journeys.Any())
			{
				return;
			}

			BookingManager.Instance.ShoppingCart.OutboundSeatFeeTotal = BuildSeatTotal(journeys[0]);

			if (journeys.Count > 1)
			{
				BookingManager.Instance.ShoppingCart.ReturnSeatFeeTotal = BuildSeatTotal(journeys[1]);
			}
		}

		public decimal BuildSeatTotal(Journey journey)
		{
			var paxList = BookingManager.Instance.Passengers;
			var seatTotal = 0.0m;

			var passengerFees = new List<PassengerFee>();

			foreach (var pax in paxList)
			{
				if (pax.Value.Fees != null)
				{
					foreach (var fee in pax.Value.Fees)
					{
						if (fee.Type == FeeType.SeatFee)
						{
							passengerFees.Add(fee);
						}
					}
				}
			}

			var serviceCharges = new List<NskServiceCharge>();
			if (!passengerFees.Any())
			{
				return seatTotal;
			}

			foreach (var fee in passengerFees)
			{
				// Only ServiceCharge, Note and Discount charges of seat fees are collected.
				foreach (var charge in
					fee.ServiceCharges.Where(charge => charge.Type == ChargeType.ServiceCharge || charge.Type == ChargeType.Note || charge.Type == ChargeType.Discount))
				{
					serviceCharges.Add(charge);
				}
			}

			// A charge belongs to the journey when the first three characters of its Detail match
			// any segment's departure station, ignoring case. A null Detail never matches.
			var charges = serviceCharges.Where(charge => journey.SegmentsList.Any(se => charge.Detail?.Substring(0, 3)?.Equals(se.DepartureStation, StringComparison.OrdinalIgnoreCase) ?? false)).ToList();
			var totalSeatsPrice = charges.Where(charge => !(charge.Type == ChargeType.Discount)).Sum(charge => charge.Amount);
			var totalSeatsDiscount = charges.Where(charge => charge.Type == ChargeType.Discount).Sum(charge => charge.Amount);
			// Example: matched charges 40 and 15 plus a 5 discount give a seat total of 50.
			seatTotal = totalSeatsPrice - totalSeatsDiscount;
			return seatTotal;
		}

		public List<PaxGroup> BuildPaxGroupsForJourney(Journey journey)
		{

			var journeySegments = journey.Segments?.Items;

			var paxGroups = new List<PaxGroup>();

			if (journeySegments != null)
			{
				foreach (var segment in journeySegments)
				{
					var fares = segment.Fares?.Items;
					if (fares != null)
					{
						foreach (var paxFare in fares)
						{
							var passengerFares = paxFare.PassengerFares;
							if (passengerFares != null)
							{
								// Fares are grouped by passenger type, and only the first fare in
								// each group is priced, at per-passenger amounts.
								var passengerFareGroups =
									passengerFares.GroupBy(passFare => passFare.PassengerType);
								foreach (var gr in passengerFareGroups)
								{
									var firstPassegnerFare = gr.First();
									// The count comes from the Booking counts set by
									// parsePassengersIntoBookingManager, not from the number of
									// fares in the group.
									var paxTypeCount = getPaxTypeCount(firstPassegnerFare.PassengerType);
									var farePriceItem = firstPassegnerFare.ServiceCharges.FirstOrDefault(charge =>
										charge.Type == ChargeType.FarePrice);
									var feesList = firstPassegnerFare.ServiceCharges.Where(charge =>
										charge.Type == ChargeType.TravelFee);
									var taxesList = firstPassegnerFare.ServiceCharges.Where(charge =>
										charge.Type == ChargeType.Tax);
									var feesSum = 0.0M;
									var taxesSum = 0.0M;
									foreach (var fee in feesList)
									{
										feesSum += fee.Amount;
									}

									foreach (var tax in taxesList)
									{
										taxesSum += tax.Amount;
									}

									var pType = ResourcesManager.Instance.PassengerTypes.FirstOrDefault(arg =>
										arg.TypeCode == firstPassegnerFare.PassengerType);

									// Per-passenger amounts are multiplied by the count. Example:
									// fare 100, fees 10, taxes 20 with AdultCount 2 give 200, 20
									// and 40. A group is added per segment and fare, so
									// multi-segment journeys get one group per segment for each
									// type.
									var paxGroup = new PaxGroup
									{
										PaxGroupTypeCode = firstPassegnerFare.PassengerType,
										FareTotal = farePriceItem.Amount * paxTypeCount,
										Currency = farePriceItem.CurrencyCode,
										FeesTotal = feesSum * paxTypeCount,
										TaxesTotal = taxesSum * paxTypeCount,
										PaxGroupTypeName = pType.Name,
										PaxTypeCount = paxTypeCount
									};
									paxGroups.Add(paxGroup
									);
								}
							}
						}
					}
				}
			}

			// Infants Section
			var passengers = BookingManager.Instance.Passengers;
			// An infant group is added when any passenger has an attached infant, using the same
			// InfantCount for every journey.
			if (passengers.Any(o => o.Value.Infant != null))
			{
				var infantPaxTypeCount = getPaxTypeCount("INF");

				// Hard-coding it to be the first segment's departure station
				var firstsegment = journeySegments.FirstOrDefault().DepartureStation;

				// Takes the first infant fee whose code is Constants.SsrInfant and whose flight
				// reference contains the first segment's departure station.
				var infantFee = passengers.Where(x => x.Value.Infant?.Fees != null)
					.SelectMany(y => y.Value.Infant.Fees)
					.FirstOrDefault(x => x.Code == Constants.SsrInfant && x.FlightReference.Contains(firstsegment));

				var servicecharges = infantFee?.ServiceCharges;
				var currency = servicecharges?.FirstOrDefault()?.CurrencyCode;

				var serviceCharge = servicecharges?.FirstOrDefault(charge =>
					charge.Type.ToChargeType() == ChargeType.ServiceCharge);

				var feesInfList = servicecharges?.Where(charge =>
					charge.Type.ToChargeType() == ChargeType.TravelFee);

				var taxesInfList = servicecharges?.Where(charge =>
					charge.Type.ToChargeType() == ChargeType.Tax);

				var feesInfSum = feesInfList?.Sum(o => o.Amount);
				var taxesInfSum = taxesInfList?.Sum(o => o.Amount);

				// When no such fee exists, the null propagation yields totals of 0 and an empty
				// currency.
				var paxGroup = new PaxGroup
				{
					PaxGroupTypeCode = "INF",
					FareTotal = (decimal)((serviceCharge?.Amount * infantPaxTypeCount) ?? 0),
					Currency = serviceCharge?.CurrencyCode ?? string.Empty,
					FeesTotal = (decimal)(feesInfSum * infantPaxTypeCount ?? 0),
					TaxesTotal = (decimal)((taxesInfSum * infantPaxTypeCount) ?? 0),
					PaxGroupTypeName = "Infant",
					PaxTypeCount = infantPaxTypeCount
				};
				paxGroups.Add(
					paxGroup
				);
			}
			return paxGroups;
		}
		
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
				// Any unrecognized type is counted like an adult.
				default:
					return BookingManager.Instance.Booking.AdultCount;
			}
		}
    }
}
