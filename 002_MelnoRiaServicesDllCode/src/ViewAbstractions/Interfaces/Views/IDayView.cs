namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    /// <summary>
    /// A calendar day cell whose content its day view model rebuilds.
    /// </summary>
    public interface IDayView : IContentComponentBase
    {
    }
}
