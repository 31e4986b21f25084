/*
 * Special service request on a passenger segment, with its code, key, fee code, detail, note,
 * count and the market it applies to.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerSsr
	{
		public string ActionStatusCode { get; set; }
		public string SsrKey { get; set; }
		public string FeeCode { get; set; }
		public string SsrDetail { get; set; }
		public Market Market { get; set; }
		public string SsrCode { get; set; }
		public int Count { get; set; }
		public string Note { get; set; }
	}
}
