namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An entry of a seat map's SSR lookup. The seat map keeps the lookup as it is answered; no member is read.
    /// </summary>
    public class SsrObject
    {
    }
}
