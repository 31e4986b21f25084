namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// AuthorizationInfo
    /// </summary>
    public class AuthorizationInfo
    {
    }
}
