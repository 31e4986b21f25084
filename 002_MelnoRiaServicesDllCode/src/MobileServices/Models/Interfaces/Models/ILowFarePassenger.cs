/*
 * Per-passenger pricing of a low fare. Amounts are strings, so callers must parse them before any
 * arithmetic.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Models
{
    public interface ILowFarePassenger
    {
        string DiscountCode { get; set; }
        string FareAmount { get; set; }
        string Type { get; set; }
        string FarePointAmount { get; set; }
        string TaxesAndFeesAmount { get; set; }
    }
}
