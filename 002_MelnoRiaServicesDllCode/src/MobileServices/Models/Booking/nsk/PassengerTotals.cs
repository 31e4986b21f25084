/*
 * One ChargeBreakdown for each charge category, from services to infant, together with the key of
 * the passenger they belong to, held by PriceBreakdown.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerTotals
	{
		public ChargeBreakdown Services { get; set; }
		public ChargeBreakdown SpecialServices { get; set; }
		public ChargeBreakdown Seats { get; set; }
		public ChargeBreakdown Upgrades { get; set; }
		public ChargeBreakdown Spoilage { get; set; }
		public ChargeBreakdown NameChanges { get; set; }
		public ChargeBreakdown Convenience { get; set; }
		public ChargeBreakdown Infant { get; set; }
		public string PassengerKey { get; set; }
	}
}
