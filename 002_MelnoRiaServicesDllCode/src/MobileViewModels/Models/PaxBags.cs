namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The bags of the passengers on a segment.
    /// </summary>
    public class PaxBags
    {
    }
}
