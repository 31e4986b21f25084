namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Operations information of a leg: the API's operations information (gates, times, status).
    /// </summary>
    public class OperationsInfo : MobileServices.DotRezApi.Models.OperationsInformation
    {
    }
}
