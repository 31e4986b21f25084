namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// TravelDocumentPayload
    /// </summary>
    public class TravelDocumentPayload
    {
    }
}
