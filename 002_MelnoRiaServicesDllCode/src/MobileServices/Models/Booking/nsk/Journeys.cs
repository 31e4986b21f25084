/*
 * The same four totals as JourneyTotals, for one journey named by JourneyKey.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class Journeys
	{
		public string JourneyKey { get; set; }
		public decimal TotalAmount { get; set; }
		public decimal TotalPoints { get; set; }
		public decimal TotalTax { get; set; }
		public decimal TotalDiscount { get; set; }
	}
}
