namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Request to change a user's password.
    /// </summary>
    public partial class UserChangePasswordRequestBase
    {
    }
}
