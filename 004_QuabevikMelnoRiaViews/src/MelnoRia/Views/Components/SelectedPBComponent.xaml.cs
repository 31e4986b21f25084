/*
 * Code-behind for a ContentView; the layout is declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class SelectedPBComponent : ContentView
    {
        public SelectedPBComponent()
        {
            InitializeComponent();
        }
    }
}
