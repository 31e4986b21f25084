/*
 * Program code, level code and number attached to a passenger.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerProgram
	{
		public string Code { get; set; }
		public string LevelCode { get; set; }
		public string Number { get; set; }
	}
}
