namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The SSRs of the passengers on a segment.
    /// </summary>
    public class PaxSsrs
    {
    }
}
