namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The platform's mail composer.
    /// </summary>
    public interface ISendMailService
    {
        void ComposeMail(string[] recipients, string subject, string message);
    }
}
