/*
 * Code-behind for a ContentView that adds no logic beyond loading its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class PassengerPriorityBoardingSegmentComponent : ContentView
    {
        public PassengerPriorityBoardingSegmentComponent()
        {
            InitializeComponent();
        }
    }
}
