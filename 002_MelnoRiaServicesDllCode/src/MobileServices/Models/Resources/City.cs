namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// City
    /// </summary>
    public class City
    {
    }
}
