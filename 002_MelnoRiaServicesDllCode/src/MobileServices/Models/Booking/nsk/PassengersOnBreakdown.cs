/*
 * The same categories as PassengerTotals, with the key listed first. PriceBreakdown keeps one of
 * these for each string key in its Passengers dictionary.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengersOnBreakdown
	{
		public string PassengerKey { get; set; }
		public ChargeBreakdown Services { get; set; }
		public ChargeBreakdown SpecialServices { get; set; }
		public ChargeBreakdown Seats { get; set; }
		public ChargeBreakdown Upgrades { get; set; }
		public ChargeBreakdown Spoilage { get; set; }
		public ChargeBreakdown NameChanges { get; set; }
		public ChargeBreakdown Convenience { get; set; }
		public ChargeBreakdown Infant { get; set; }
	}
}
