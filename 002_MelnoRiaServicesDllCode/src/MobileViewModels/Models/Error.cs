namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// An error a check-in journey reports.
    /// </summary>
    public class Error
    {
    }
}
