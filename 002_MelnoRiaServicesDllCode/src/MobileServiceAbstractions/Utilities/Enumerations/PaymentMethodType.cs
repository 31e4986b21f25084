namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of payment method.
    /// </summary>
    public enum PaymentMethodType
    {
        ExternalAccount,
        PrePaid,
        CustomerAccount,
        AgencyAccount,
        Voucher,
        Credit,
        Cash,
        // A card is an external account to the reservation system: the card page picks the
        // external account methods and its payment is built as one.
        CreditCard = ExternalAccount
    }
}
