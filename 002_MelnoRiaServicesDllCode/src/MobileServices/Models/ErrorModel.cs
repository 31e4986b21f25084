namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// ErrorModel
    /// </summary>
    public class ErrorModel
    {
    }
}
