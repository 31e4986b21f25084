namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Fares of an inventory journey.
    /// </summary>
    public class FareItems
    {
    }
}
