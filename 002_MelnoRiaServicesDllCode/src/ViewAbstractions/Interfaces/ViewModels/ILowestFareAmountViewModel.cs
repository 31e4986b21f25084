/*
 * Contract for a lowest fare as three decimals: fare amount, fare point amount, and taxes and
 * fees.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ILowestFareAmountViewModel
    {
        decimal FareAmount { get; set; }

        decimal FarePointAmount { get; set; }

        decimal TaxesAndFeesAmount { get; set; }
    }
}
