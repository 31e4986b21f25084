namespace MelnoRia.Services.DllCode.MobileServices.Models.User
{
    /// <summary>
    /// User
    /// </summary>
    public class User
    {
    }
}
