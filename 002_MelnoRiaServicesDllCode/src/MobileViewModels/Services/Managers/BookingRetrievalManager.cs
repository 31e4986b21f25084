/*
 * Keeps what a user enters to look up an existing booking, together with the booking and related
 * data loaded for it, in one shared, lazily created instance. The lookup inputs are the
 * reservation number, names, email, card number and validation strategy. Clear resets those inputs
 * and replaces Booking, but leaves the retrieved detail, seats, SSRs, add-ons and payments in
 * place. ClearRetrievedProperties resets that retrieved data separately to empty objects, so
 * callers choose which half to reset.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Booking = MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.Booking;
using PassengerSsr = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
	public class BookingRetrievalManager : BaseManager
	{
		#region Singleton Instance

		private static BookingRetrievalManager _instance;
		public static BookingRetrievalManager Instance => _instance ?? (_instance = new BookingRetrievalManager());

		#endregion

		#region Properties

		public virtual Booking Booking { get; set; }

		public virtual string CardNumber { get; set; }

		public virtual string Email { get; set; }
                        
		public virtual string FirstName { get; set; }

		public virtual string LastName { get; set; }

		public virtual string ReservationNumber { get; set; }

		public virtual string ValidationStrategy { get; set; }

		public virtual BookingDetail RetrievedBookingDetail { get; set; }

		public virtual List<PassengerSsr> RetrievedPurchasedSSRS { get; set; }

		public virtual List<AddOn> RetrievedPurchasedAddOns { get; set; }

		public virtual Payments RetrievedPayments { get; set; }

		private AssignedSeats retrievedAssignedSeats;
		public virtual AssignedSeats RetrievedAssignedSeats
		{
			get
			{
				return retrievedAssignedSeats;
			}
			set
			{
				retrievedAssignedSeats = value;
			}
		}

		#endregion

		#region Overrides

		public override void Clear()
		{
			CardNumber = null;
			Email = null;
			LastName = null;
			FirstName = null;
			ReservationNumber = null;
			ValidationStrategy = null;
			Booking = new Booking();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Uses empty lists and objects rather than null, so code reading the retrieved data after
		/// this call can iterate over it without null checks.
		/// </summary>
		public virtual void ClearRetrievedProperties()
		{
			RetrievedBookingDetail = new BookingDetail();
			RetrievedAssignedSeats = new AssignedSeats();
			RetrievedPurchasedSSRS = new List<PassengerSsr>();
			RetrievedPayments = new Payments();
			RetrievedPurchasedAddOns = new List<AddOn>();
		}

		#endregion
	}
}
