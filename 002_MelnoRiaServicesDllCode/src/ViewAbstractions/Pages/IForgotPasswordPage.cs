namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The forgotten password page.
    /// </summary>
    public interface IForgotPasswordPage
    {
    }
}
