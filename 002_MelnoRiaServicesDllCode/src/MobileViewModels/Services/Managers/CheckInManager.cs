/*
 * Tracks one check-in session in a shared, lazily created instance. The session covers the journey
 * and its index, the passenger keys being checked in, passengers without documents, assigned seats
 * and boarding passes. IsPassengerCheckedIn depends on BookingManager's current flow.
 * DetermineCoreCheckInStatus combines the first segment's departure with open and close offsets
 * from stored settings to decide whether check-in is open now.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using BoardingPassesCollection = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPassesCollection;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
	public class CheckInManager : BaseManager
	{
		#region Singleton Instance

		private static CheckInManager _instance;
		public static CheckInManager Instance => _instance ?? (_instance = new CheckInManager());

		#endregion

		#region Fields

		private List<string> _passengersWithoutDocument;

		#endregion

		#region Properties

		public virtual int? JourneyIndex { get; set; }

		public virtual Journey Journey { get; set; }

		public virtual List<string> PassengerKeys { get; set; }

		public virtual int CheckedInPassengerCount => PassengerKeys?.Count ?? 0;

		public virtual List<string> PassengersWithoutDocument
		{
			get { return _passengersWithoutDocument; }
			set { _passengersWithoutDocument = value; }
		}

		public virtual AssignedSeats AssignedSeats { get; set; }

		public virtual BoardingPassesByJourney BoardingPassesByJourney { get; set; }

		public virtual BoardingPassesCollection BoardingPassesCollection { get; set; }

		public bool IsAutoCheckinSelected { get; set; }

		#endregion



		#region Overrides

		/// <summary>
		/// Lists become empty rather than null, so PassengerKeys can be searched directly after a
		/// clear.
		/// </summary>
		public override void Clear()
		{
			Journey = null;
            PassengerKeys = new List<string>();
            PassengersWithoutDocument = new List<string>();
			AssignedSeats = null;
			BoardingPassesByJourney = null;
			JourneyIndex = null;
			BoardingPassesCollection = null;
			IsAutoCheckinSelected = false;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Outside the CheckIn flow (or its aliases) every passenger counts as checked in. Inside
		/// it, a key counts only if PassengerKeys contains it, compared with default string
		/// equality because the comparer passed is null.
		/// </summary>
		public virtual bool IsPassengerCheckedIn(string passengerKey)
		{
			if (BookingManager.Instance.Flow != BookingManager.Flows.CheckIn)
				return true;
			else
				return this.PassengerKeys.Contains(passengerKey, null);
		}

		/// <summary>
		/// Returns Open when settings or segments are missing. Otherwise it subtracts each offset
		/// from the first segment's departure, treats the results as local times at the origin
		/// station and converts them to UTC. Example: a 10:00 departure with a 24 h open offset and
		/// a 1 h close offset gives a window from 10:00 the day before to 09:00, and a time exactly
		/// on either bound still counts as Open. A missing offset counts as zero, which puts that
		/// bound at departure.
		/// </summary>
		public virtual CoreCheckInStatus DetermineCoreCheckInStatus(CheckInJourney checkInJourney)
		{
			BookingCheckInSettings bookingCheckInSettings = DatabaseManager.Instance.GetBookingCheckInSettings();

			if (checkInJourney?.Journey?.Segments?.Items == null || bookingCheckInSettings == null)
				return CoreCheckInStatus.Open;

			Segment segment = checkInJourney.Journey.Segments.Items.FirstOrDefault();
			TimeSpan cio = bookingCheckInSettings.CheckedInOpenOffset ?? TimeSpan.Zero;
			TimeSpan cic = bookingCheckInSettings.CheckedInCloseOffset ?? TimeSpan.Zero;

			DateTime checkInOpenDateTime = segment.DepartureTime.Subtract(cio);
			DateTime checkInCloseDateTime = segment.DepartureTime.Subtract(cic);
			// Prefers the server's UTC time and falls back to the device clock when ServerInfo is
			// missing or its time is still DateTime.MinValue.
			DateTime currentTimeUtc = BookingManager.Instance.ServerInfo?.ServerTimeUtc == null || BookingManager.Instance.ServerInfo.ServerTimeUtc == DateTime.MinValue ? DateTime.UtcNow : BookingManager.Instance.ServerInfo.ServerTimeUtc;

			if (currentTimeUtc < TimeZoneHelper.ConvertToUtcByStationCode(checkInOpenDateTime, segment.Origin))
				return CoreCheckInStatus.NotYetOpen;
			if (currentTimeUtc > TimeZoneHelper.ConvertToUtcByStationCode(checkInCloseDateTime, segment.Origin))
				return CoreCheckInStatus.Closed;
			return CoreCheckInStatus.Open;
		}

		#endregion
	}
}
