/*
 * Visual element contract that adds a settable horizontal layout option.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IView : IVisualElement
    {
        LayoutOptions HorizontalOptions { get; set; }
    }
}
