namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// An input field of a payment method.
    /// </summary>
    public interface IPaymentMethodField
    {
    }
}
