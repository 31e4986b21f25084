namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads
{
    /// <summary>
    /// Datum
    /// </summary>
    public class Datum
    {
    }
}
