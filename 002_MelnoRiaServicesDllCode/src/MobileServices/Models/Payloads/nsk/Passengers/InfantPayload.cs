namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers
{
    /// <summary>
    /// InfantPayload
    /// </summary>
    public class InfantPayload
    {
    }
}
