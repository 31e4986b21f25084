namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of payment method.
    /// </summary>
    public enum PaymentMethodType
    {
        ExternalAccount,
        PrePaid,
        CreditCard,
        CustomerAccount,
        AgencyAccount,
        Voucher,
        Credit,
        Cash
    }
}
