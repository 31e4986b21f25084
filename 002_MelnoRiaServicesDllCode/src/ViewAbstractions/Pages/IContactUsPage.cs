namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The contact us page.
    /// </summary>
    public interface IContactUsPage
    {
    }
}
