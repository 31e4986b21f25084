/*
 * Text shown on one passenger's boarding pass: gate, priority, cabin, compartment, zone, seat and
 * sequence number, held by PassengerSegment.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerBoardingPassDetail
	{
		public string GateInformation { get; set; }
		public string PriorityInformation { get; set; }
		public string CabinClass { get; set; }
		public string CompartmentLevel { get; set; }
		public string BoardingZone { get; set; }
		public string SeatAssignment { get; set; }
		public string SequenceNumber { get; set; }
	}
}
