/*
 * Amount, points, tax and discount totals over all journeys, each reading zero when absent.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class JourneyTotals
	{
		public decimal TotalAmount { get; set; }
		public decimal TotalPoints { get; set; }
		public decimal TotalTax { get; set; }
		public decimal TotalDiscount { get; set; }
	}
}
