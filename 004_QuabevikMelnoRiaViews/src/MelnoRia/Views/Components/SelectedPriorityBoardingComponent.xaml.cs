/*
 * Code-behind for a ContentView defined by its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class SelectedPriorityBoardingComponent : ContentView
    {
        public SelectedPriorityBoardingComponent()
        {
            // Builds the XAML-declared children, so none of them exist before this call.
            InitializeComponent();
        }
    }
}
