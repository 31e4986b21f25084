namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// TravelDocumentUpdateItem
    /// </summary>
    public class TravelDocumentUpdateItem
    {
    }
}
