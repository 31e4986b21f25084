namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// StoredPaymentPayload
    /// </summary>
    public class StoredPaymentPayload
    {
    }
}
