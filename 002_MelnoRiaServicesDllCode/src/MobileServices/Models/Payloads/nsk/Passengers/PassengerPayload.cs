namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers
{
    /// <summary>
    /// PassengerPayload
    /// </summary>
    public class PassengerPayload
    {
    }
}
