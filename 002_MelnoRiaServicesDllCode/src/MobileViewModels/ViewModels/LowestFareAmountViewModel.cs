/*
 * Plain settable container for a fare's base amount, points amount and taxes-and-fees amount.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class LowestFareAmountViewModel : ILowestFareAmountViewModel
    {
		public virtual decimal FareAmount { get; set; }
		public virtual decimal FarePointAmount { get; set; }
		public virtual decimal TaxesAndFeesAmount { get; set; }
	}
}
