/*
 * Plain view model holding one fee's amount, charge code and ChargeType, with both base
 * constructor flags false.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FeeViewModel : BaseViewModel, IFeeViewModel
    {
        #region Properties

        public virtual decimal Amount { get; set; }

        public virtual string ChargeCode { get; set; }

        public virtual ChargeType ChargeType { get; set; }

        #endregion

        public FeeViewModel() : base(false, false) {}
    }
}
