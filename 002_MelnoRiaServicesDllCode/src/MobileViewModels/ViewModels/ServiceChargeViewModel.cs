/*
 * Holds one service charge's amounts, codes, charge and collect types and currencies as settable
 * properties, and turns it into a fee or tax view model. Each conversion gets an object from the
 * Xamarin.Forms DependencyService and copies only the amount, code and charge type onto it.
 * Collect type, currencies, foreign amount and ticket code are not carried over.
 */
using System;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ServiceChargeViewModel : BaseViewModel, IServiceChargeViewModel
    {
        public ServiceChargeViewModel() : base(false, false)
        {
        }

        public virtual decimal Amount
        {
            get;
            set;
        }

        public virtual string Code
        {
            get;
            set;
        }

        public virtual string Detail
        {
            get;
            set;
        }

        public virtual ChargeType Type
        {
            get;
            set;
        }

        public virtual CollectType CollectType
        {
            get;
            set;
        }

        public virtual string CurrencyCode
        {
            get;
            set;
        }

        public virtual decimal ForeignAmount
        {
            get;
            set;
        }

        public virtual string ForeignCurrencyCode
        {
            get;
            set;
        }

        public virtual string TicketCode
        {
            get;
            set;
        }

        public virtual IFeeViewModel ToFee()
        {
            // NewInstance gives a fresh object on each call instead of the shared global one, so
            // two conversions never alias. An implementation of IFeeViewModel must be registered
            // beforehand.
            IFeeViewModel fee = DependencyService.Get<IFeeViewModel>(DependencyFetchTarget.NewInstance);
            fee.Amount = Amount;
            fee.ChargeCode = Code;
            fee.ChargeType = Type;

            return fee;
        }

        public virtual ITaxViewModel ToTax()
        {
            // Mirrors ToFee with the same three fields, resolved as a new ITaxViewModel.
            ITaxViewModel tax = DependencyService.Get<ITaxViewModel>(DependencyFetchTarget.NewInstance);
            tax.Amount = Amount;
            tax.ChargeCode = Code;
            tax.ChargeType = Type;

            return tax;
        }
    }
}
