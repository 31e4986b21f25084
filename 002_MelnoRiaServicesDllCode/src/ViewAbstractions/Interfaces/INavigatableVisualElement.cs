/*
 * Links visual elements into a previous-and-next chain that focus can move along.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface INavigatableVisualElement : IVisualElement
    {
        INavigatableVisualElement PreviousEntry { get; set; }
        INavigatableVisualElement NextEntry { get; set; }

        bool Focus();
    }
}
