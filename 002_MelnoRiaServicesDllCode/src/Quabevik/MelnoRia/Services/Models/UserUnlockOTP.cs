namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the airline API to an account unlock one-time password.
    /// </summary>
    public class UserUnlockOTP
    {
    }
}
