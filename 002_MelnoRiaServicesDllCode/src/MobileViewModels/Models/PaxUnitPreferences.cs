namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The seat preferences of the passengers on a segment.
    /// </summary>
    public class PaxUnitPreferences
    {
    }
}
