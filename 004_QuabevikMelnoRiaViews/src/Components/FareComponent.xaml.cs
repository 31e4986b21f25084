/*
 * Reusable Xamarin.Forms view whose constructor only loads its markup-declared layout.
 */
namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FareComponent : Xamarin.Forms.ContentView
    {
        public FareComponent()
        {
            this.InitializeComponent();
        }
    }
}
