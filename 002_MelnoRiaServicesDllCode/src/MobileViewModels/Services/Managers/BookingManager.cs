/*
 * Holds the app-wide state of the booking in progress in one shared, lazily created instance. That
 * state covers the chosen stations and passenger counts, the shopping cart and its snapshot,
 * passengers, contact, payment data, fare rules, check-in requirements and the current flow.
 * Screens read and assign the properties directly, while the station setters publish
 * "Booking_Updated" on the BOOKING topic so listeners refresh. Clear gives nearly every part a
 * fresh empty object, sets Flow to None, clears the ancillary manager and then broadcasts
 * "Booking_Manager_Clear". Several methods use Booking and CheckinRequirements without a null
 * check, so Clear or an explicit assignment must run first.
 */
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models.nsk;
using Passenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using CheckinRequirements = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CheckinRequirements;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
	public class BookingManager : BaseManager
	{
		#region Singleton Instance

		private static BookingManager _instance;
		/// <summary>
		/// Created on first access and then reused for the life of the process, so every caller
		/// shares this one object.
		/// </summary>
		public static BookingManager Instance => _instance ?? (_instance = new BookingManager());

		#endregion

		#region Properties

		public virtual List<string> JourneySellKeys { get; set; } = new List<string>();

		public virtual Booking Booking { get; set; }

		public virtual bool BookingSnapShotMode { get; set; }

		public virtual BookingSnapShot BookingShoppingCartSnapShot { get; set; } = new BookingSnapShot();

		public virtual ShoppingCart ShoppingCart { get; set; } = new ShoppingCart();

		public virtual BookingDetail BookingDetail { get; set; } = new BookingDetail();

		/// <summary>
		/// The extras of the booking shown as one row of the shopping cart; none until a flow sets them.
		/// </summary>
		public virtual IList<BookingExtra> Extras { get; set; }

		public virtual Models.AvailabilityModel Availability { get; set; }

		public virtual PassengersModel PassengersModel { get; set; }

		public virtual Dictionary<string, Passenger> Passengers { get; set; }
                
		public virtual Payment BookingPayment { get; set; }

		public virtual List<Journey> JourneysInState { get; set; }

		public virtual BookingContact BookingContact { get; set; }

		public virtual PaymentMethod PaymentMethod { get; set; }

		private PaymentFee paymentFee;
		public virtual PaymentFee PaymentFee
		{
			get { return paymentFee; }

			// Notifies only when the new value differs by != from the stored one, so assigning the
			// same fee again raises no price summary update.
			set
			{
				if (paymentFee != value)
				{
					paymentFee = value;
					NotifyPriceSummaryChanged();
				}
			}
		}

		public virtual Payments Payments { get; set; }

		public virtual int? ManageBookingJourneyIndex { get; set; }

		public virtual bool ManageWholeBooking { get; set; }

		public virtual bool isMacEnable { get; set; }

        [System.Obsolete]
        public virtual SeatAssignmentKeys SeatAssignmentKeys { get; set; }

		public virtual IDictionary<string, CheckinRequirements> CheckinRequirements { get; set; }

		public virtual ServerInfo ServerInfo { get; set; }

		public virtual List<FareRule> FareRules { get; set; } = new List<FareRule>();

		/// <summary>
		/// The departure time (STD) and carrier code of the first sector of the selected flights, and of
		/// the return sector; the shopping cart finds the matching check-in journeys by them.
		/// </summary>
		public virtual System.Tuple<System.DateTime, string> FirstSectorInfo { get; set; }

		public virtual System.Tuple<System.DateTime, string> SecondSectorInfo { get; set; }
		/// <summary>
		/// Holds Flows.Booking, the enum's zero value, until something assigns it; Clear sets it to
		/// None.
		/// </summary>
		public virtual Flows Flow { get; set; }

		/// <summary>
		/// Aliases share the value of the member they name, so Flows.MMB == Flows.Manage and
		/// Flows.Fare == Flows.Booking, and a check against either name matches both.
		/// </summary>
		public enum Flows
		{
			Booking,
			Manage,
			CheckIn,
			None,
			// Flows that change an existing booking and pay for it again.
			AddFarecodes,
			ChangeFlight,
			ReShop,
			// Other flows the airline's screens start (change at check-in, cancel, boarding pass reprint,
			// browsing without a member).
			CheckInChange,
			CancelBooking,
			GetBoardingPass,
			Anonymous,
			// Flows that only some screens check for: paying from the travel bank, changing an existing
			// booking (from manage booking or not), changing seats, updating the contact.
			TravelBank,
			Modification,
			Alteration,
			AlterationNonMmb,
			ChangeSeats,
			UpdateContact,
			// Other names the screens use for the same flows.
			NewBooking = Booking,
			Book = Booking,
			ManageBooking = Manage,
			MMB = Manage,
			CheckInUsingPnr = CheckIn,
			CHECKIN = CheckIn,
			BOOKING = Booking,
			INITIAL_BOOKING = Booking,
			OneWay = Booking,
			APR = Manage,
			// A search started from a fare link is a new booking.
			Fare = Booking
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Keeps an existing ServerInfo so the stored server time survives a reset. The other
		/// listed parts get new empty instances rather than null, so readers can dereference them
		/// right after a clear.
		/// </summary>
		public override void Clear()
		{
			Booking = new Booking();
			BookingDetail = new BookingDetail();
			BookingShoppingCartSnapShot = new BookingSnapShot();
			ShoppingCart = new ShoppingCart();
			Availability = new AvailabilityModel();
			PassengersModel = new PassengersModel();
			BookingContact = new BookingContact();
			BookingPayment = new Payment();
			Payments = new Payments();
			PriceSummary = new PriceSummary();
			PriceBreakdown = new PriceBreakdown();
			// Goes through the PaymentFee setter, so it can call NotifyPriceSummaryChanged when
			// the new instance compares unequal.
			PaymentFee = new PaymentFee();
			PaymentMethod = new PaymentMethod();
			PaymentFactoryModel = new PaymentFactoryModel();
			FareRules = new List<FareRule>();
			Flow = Flows.None;
			JourneySellKeys = new List<string>();
			ManageBookingJourneyIndex = null;

			if (ServerInfo == null)
			{
				ServerInfo = new ServerInfo();
			}

			CheckinRequirements = new Dictionary<string, CheckinRequirements>();

			// Ancillary state is cleared before the message below is sent, so listeners find both
			// managers already reset.
			AncillaryManager.Instance.Clear();

			MessagingCenterWrapper.SendOnMainThread<BookingManager>(this, "Booking_Manager_Clear");
		}

		#endregion

		#region Methods

		/// <summary>
		/// With shouldClear left true, the destination is set to null whenever the origin changes;
		/// pass false to keep it. Requires Booking to be non-null.
		/// </summary>
		public virtual void SetSelectedOriginStation(Station station, bool shouldClear = true)
		{
			Booking.SelectedOriginStation = station;

			if (shouldClear)
				Booking.SelectedDestinationStation = null;

			MessagingCenterWrapper.SendOnMainThread(new Message("Booking_Updated"), Topics.BOOKING);
		}

		public virtual void SetSelectedDestinationStation(Station station)
		{
			Booking.SelectedDestinationStation = station;

			MessagingCenterWrapper.SendOnMainThread(new Message("Booking_Updated"), Topics.BOOKING);
		}

		/// <summary>
		/// Adds the requirements when the journey key is new. For a known key it does not replace
		/// the entry: it only fills in stored passengers whose Restrictions are null or empty,
		/// copying non-empty restrictions for the same PassengerKey and marking them invalid.
		/// Example: stored P1 has no restrictions and incoming P1 has two, so P1 gets those two and
		/// IsValid becomes false. Incoming passengers not already stored are ignored.
		/// </summary>
		public virtual void AddOrUpdateCheckinRequirements(string journeyKey, CheckinRequirements checkinRequirements)
		{
			if (!CheckinRequirements.ContainsKey(journeyKey))
			{
				CheckinRequirements.Add(journeyKey, checkinRequirements);
			}
			else
			{
				var journeyCheckinRequirements = CheckinRequirements[journeyKey];

				if (journeyCheckinRequirements.Passengers?.Values != null)
				{
					foreach (var journeyCheckinPassengerRequirement in journeyCheckinRequirements.Passengers.Values)
					{
						// Passengers that already carry at least one restriction keep theirs
						// unchanged.
						if (!(journeyCheckinPassengerRequirement?.Restrictions?.Any() ?? false))
						{
							if (checkinRequirements.Passengers?.ContainsKey(journeyCheckinPassengerRequirement.PassengerKey) ?? false)
							{
								var restictions =
									checkinRequirements.Passengers[journeyCheckinPassengerRequirement.PassengerKey]
										.Restrictions;

								if (restictions != null && restictions.Any())
								{
									journeyCheckinPassengerRequirement.Restrictions = restictions;
									journeyCheckinPassengerRequirement.IsValid = false;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets all three counts to zero on the current Booking and leaves the selected stations as
		/// they are.
		/// </summary>
		public virtual void ResetPassengerCounts()
		{
			Booking.AdultCount = 0;
			Booking.ChildCount = 0;
			Booking.InfantCount = 0;
		}

		#endregion
	}
}
