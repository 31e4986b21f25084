namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Request to create a user (version 2).
    /// </summary>
    public partial class UserCreateRequestv2
    {
    }
}
