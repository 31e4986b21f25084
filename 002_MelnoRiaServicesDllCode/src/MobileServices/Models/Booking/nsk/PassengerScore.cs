/*
 * One guest value score, tied to a passenger by PassengerKey, within a segment.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerScore
	{
		public string ActionStatusCode { get; set; }
		public string GuestValueCode { get; set; }
		public int Score { get; set; }
		public string PassengerKey { get; set; }
	}
}
