/*
 * Price summary of a booking: balances due, totals in amount and in points, amounts still to
 * collect, and the amount charged. Beneath these come per-passenger and per-journey details.
 * PassengerTotals and JourneyTotals give the aggregates, while Passengers and Journeys are
 * string-keyed dictionaries of single entries.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	// /breakdown
	public class PriceBreakdown
	{
		public decimal BalanceDue { get; set; }
		public decimal PointsBalanceDue { get; set; }
		public decimal AuthorizedBalanceDue { get; set; }
		public decimal TotalAmount { get; set; }
		public decimal TotalPoints { get; set; }
		public decimal TotalToCollect { get; set; }
		public decimal TotalPointsToCollect { get; set; }
		public decimal TotalCharged { get; set; }
		public PassengerTotals PassengerTotals { get; set; }
		public Dictionary<string, PassengersOnBreakdown> Passengers { get; set; }
		public JourneyTotals JourneyTotals { get; set; }
		public Dictionary<string, Journeys> Journeys { get; set; }
	}
}
