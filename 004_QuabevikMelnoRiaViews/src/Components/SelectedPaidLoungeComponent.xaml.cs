/*
 * Code-behind for a content view whose layout comes entirely from XAML.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class SelectedPaidLoungeComponent : ContentView
    {
        public SelectedPaidLoungeComponent()
        {
            InitializeComponent();
        }
    }
}
