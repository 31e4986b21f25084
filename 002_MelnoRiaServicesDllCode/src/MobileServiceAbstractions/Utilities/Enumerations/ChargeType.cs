/*
 * Enumerates the kinds of charge a price line can carry. Members take implicit values from 0 in
 * declaration order, so FarePrice is 0, BaseFare is 20 and Amendpricechange is 36.
 */
namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of a service charge: the reservation system's types first, then the app's own ones.
    /// </summary>
    public enum ChargeType
    {
        FarePrice,
        Discount,
        IncludedTravelFee,
        IncludedTax,
        TravelFee,
        Tax,
        ServiceCharge,
        PromotionDiscount,
        ConnectionAdjustmentAmount,
        AddOnServicePrice,
        IncludedAddOnServiceFee,
        AddOnServiceFee,
        Calculated,
        Note,
        AddOnServiceMarkup,
        FareSurcharge,
        Loyalty,
        FarePoints,
        DiscountPoints,
        AddOnServiceCancelFee,
        BaseFare,
        Service,
        SeatAncillary,
        DiscountAmount,
        DiscountOffer,
        Discountprice,
        TotalTaxAmount,
        TotalDiscountAmount,
        ComboDiscountAmount,
        TravelInsurance,
        TermDeposit,
        HSTaxpercent,
        FeeReducedTimebasedService,
        Donation,
        Dcip,
        Ancillaryprice,
        /// <summary>
        /// New kinds belong after this one; inserting a member earlier renumbers every member after
        /// it and changes what stored or exchanged numbers mean.
        /// </summary>
        Amendpricechange
    }
}
