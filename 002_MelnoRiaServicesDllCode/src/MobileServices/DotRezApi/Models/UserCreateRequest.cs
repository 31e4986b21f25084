namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Request to create a user.
    /// </summary>
    public partial class UserCreateRequest
    {
    }
}
