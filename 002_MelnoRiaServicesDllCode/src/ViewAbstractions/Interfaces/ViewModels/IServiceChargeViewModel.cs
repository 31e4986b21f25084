/*
 * Declares the contract for a single charge line. It holds code, detail, charge and collect types,
 * amounts in booking and foreign currencies, and a ticket code. ToFee and ToTax convert it to a
 * fee or a tax.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IServiceChargeViewModel
    {
        decimal Amount { get; set; }
        string Code { get; set; }
        string Detail { get; set; }
        ChargeType Type { get; set; }
        CollectType CollectType { get; set; }
        string CurrencyCode { get; set; }
        decimal ForeignAmount { get; set; }
        string ForeignCurrencyCode { get; set; }
        string TicketCode { get; set; }

        IFeeViewModel ToFee();
        ITaxViewModel ToTax();
    }
}
