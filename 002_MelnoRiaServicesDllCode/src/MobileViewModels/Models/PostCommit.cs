namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// What the last commit of the booking left behind.
    /// </summary>
    public class PostCommit
    {
    }
}
