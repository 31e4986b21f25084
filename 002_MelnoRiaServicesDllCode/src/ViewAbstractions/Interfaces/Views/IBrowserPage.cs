namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    /// <summary>
    /// A page that shows a web address inside the app (terms and conditions, privacy policy).
    /// </summary>
    public interface IBrowserPage
    {
        string Title { get; set; }
    }
}
