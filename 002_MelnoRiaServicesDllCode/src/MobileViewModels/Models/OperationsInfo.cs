namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Operations information of a leg.
    /// </summary>
    public class OperationsInfo
    {
    }
}
