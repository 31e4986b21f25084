namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// A group of SSRs of a journey.
    /// </summary>
    public class SSRGroup
    {
    }
}
