/*
 * Common contract for content pages. It provides navigation, binding context, parent, title, a
 * shopping cart command and cleanup. It also provides the action sheet and alert dialogs, where
 * the two-button alert returns the choice as a bool.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IBaseContentPage : IVisualElement
    {
        Command ShowShoppingCartCommand { get; }
        INavigation Navigation { get; }
        object BindingContext { get; set; }
        Element Parent { get; set; }
        string Title { get; set; }

        void OnCleanUp();
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
        Task<bool> DisplayAlert(string title, string message, string accept, string cancel);
        Task DisplayAlert(string title, string message, string cancel);
    }
}
