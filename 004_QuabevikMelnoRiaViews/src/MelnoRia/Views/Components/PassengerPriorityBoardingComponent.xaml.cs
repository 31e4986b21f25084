/*
 * Code-behind for a ContentView whose visual tree is built entirely from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class PassengerPriorityBoardingComponent : ContentView
    {
        public PassengerPriorityBoardingComponent()
        {
            InitializeComponent();
        }
    }
}
