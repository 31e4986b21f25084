/*
 * A bag's status on one leg between departure and arrival stations, tied to the bag by BaggageKey,
 * the name PassengerBag uses in JSON, and to its owner by PassengerKey.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerSegmentBag
	{
		public string ActionStatusCode { get; set; }
		public string BaggageKey { get; set; }
		public string PassengerKey { get; set; }
		public string ArrivalStation { get; set; }
		public BaggageStatus Status { get; set; }
		public string DepartureStation { get; set; }
		public string OsTag { get; set; }
	}
}
