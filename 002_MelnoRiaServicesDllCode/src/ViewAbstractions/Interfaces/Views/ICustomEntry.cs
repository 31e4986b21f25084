/*
 * Declares the contract for a text entry with a placeholder and a first-letter capitalisation
 * option.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ICustomEntry : INavigatableVisualElement, IView
    {
        bool AutoCapFirstLetter { get; set; }
        string Placeholder { get; set; }
        string Text { get; set; }
    }
}
