/*
 * Constructor-only code-behind; the view's content is built from its XAML markup.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class SelectedPriorityCheckInComponent : ContentView
    {
        public SelectedPriorityCheckInComponent()
        {
            InitializeComponent();
        }
    }
}
