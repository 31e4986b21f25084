namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    /// <summary>
    /// The travel document page; its binding context is the travel document view model.
    /// </summary>
    public interface ITravelDocumentPage
    {
        object BindingContext { get; set; }
    }
}
