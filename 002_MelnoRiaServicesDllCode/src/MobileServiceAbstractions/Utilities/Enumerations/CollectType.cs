namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Who collects a service charge.
    /// </summary>
    public enum CollectType
    {
        SellerChargeable,
        ExternalChargeable,
        SellerNonChargeable,
        ExternalNonChargeable,
        ExternalChargeableImmediate
    }
}
