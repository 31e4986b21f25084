namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// RegisterUserPayload
    /// </summary>
    public class RegisterUserPayload
    {
    }
}
