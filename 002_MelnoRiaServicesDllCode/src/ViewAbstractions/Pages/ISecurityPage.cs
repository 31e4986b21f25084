namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The check-in security questions page.
    /// </summary>
    public interface ISecurityPage
    {
    }
}
