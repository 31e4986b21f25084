/*
 * Total, taxes and adjustments for one charge group, all nullable, along with the charges behind
 * them.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class ChargeBreakdown
	{
		public decimal? Total { get; set; }
		public decimal? Taxes { get; set; }
		public decimal? Adjustments { get; set; }
		public IEnumerable<Models.ServiceCharge> Charges { get; set; }
	}
}
