/*
 * Contract for a single fee: a decimal amount, its charge code and a ChargeType category.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using MobileAbstractions.Utilities.Enumerations;
    using Views;
    
    public interface IFeeViewModel
    {
        #region Properties

        decimal Amount { get; set; }

        string ChargeCode { get; set; }

        ChargeType ChargeType { get; set; }

        #endregion
    }
}
