namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Classes of an inventory journey.
    /// </summary>
    public class JourneyClassItems
    {
    }
}
