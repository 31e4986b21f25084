namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of a fee, as the reservation system types its fee codes.
    /// </summary>
    public enum FeeType
    {
        All,
        Tax,
        TravelFee,
        ServiceFee,
        PaymentFee,
        PenaltyFee,
        SsrFee,
        NonFlightServiceFee,
        UpgradeFee,
        SeatFee,
        BaseFare,
        SpoilageFee,
        NameChangeFee,
        ConvenienceFee,
        BaggageFee,
        FareSurcharge,
        PromotionDiscount
    }
}
