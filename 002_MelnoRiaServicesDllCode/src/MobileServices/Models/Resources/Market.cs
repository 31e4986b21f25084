namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// Market
    /// </summary>
    public class Market
    {
    }
}
