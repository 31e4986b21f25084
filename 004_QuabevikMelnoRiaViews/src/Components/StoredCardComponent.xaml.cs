/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from its build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StoredCardComponent : ContentView
    {
        public StoredCardComponent()
        {
            // Builds the XAML-declared layout; named child elements stay unset until this call
            // runs.
            InitializeComponent();
        }
    }
}
