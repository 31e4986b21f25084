namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    /// <summary>
    /// A view model whose title the page shows.
    /// </summary>
    public interface ITranslatableViewModel
    {
        string Title { get; set; }
    }
}
