/*
 * Base contract for content components: content view, navigation, parent, height and a redeclared
 * binding context.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IContentComponentBase : IView
    {
        View Content { get; set; }
        INavigation Navigation { get; }
        Element Parent { get; set; }
        new object BindingContext { get; set; }
        double Height { get; }
    }
}
