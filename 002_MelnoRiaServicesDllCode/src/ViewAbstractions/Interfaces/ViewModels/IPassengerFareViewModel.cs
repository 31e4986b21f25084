/*
 * Contract for the fare of one passenger type: fare amounts, currency and discount codes, service
 * charges and a read-only promotion flag.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    
    public interface IPassengerFareViewModel
    {
        string CurrencyCode { get; set; }

        /// <summary>
        /// Stored as double, while fee amounts in IFeeViewModel are decimal.
        /// </summary>
        double DiscountedFare { get; set; }

        /// <summary>
        /// The amount assigned to the current fare and pax combination
        /// </summary>
        double FareAmount { get; set; }

        string FareDiscountCode { get; set; }

        bool IsDiscount { get; set; }

        /// <summary>
        /// ADT,CHD,INF
        /// </summary>
        string PassengerType { get; set; }

        string PaxDiscountCode { get; set; }

        double PublishedFare { get; set; }

        double RevenueFare { get; set; }

        List<IServiceChargeViewModel> ServiceCharges { get; set; }

        /// <summary>
        /// Read-only; derived by implementations rather than set by callers.
        /// </summary>
        bool HasPromotionDiscount { get; }
    }
}
