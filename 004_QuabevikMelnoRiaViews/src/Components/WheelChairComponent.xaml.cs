/*
 * Content view with no code-side logic; its layout comes from the paired XAML, which is compiled
 * at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WheelChairComponent : ContentView
    {
        public WheelChairComponent()
        {
            // Builds the children declared in the XAML.
            InitializeComponent();
        }
    }
}
