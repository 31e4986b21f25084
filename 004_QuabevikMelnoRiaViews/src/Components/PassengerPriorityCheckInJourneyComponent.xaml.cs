/*
 * Code-behind that just loads the XAML layout for one journey's priority check-in.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerPriorityCheckInJourneyComponent : ContentView
    {
        public PassengerPriorityCheckInJourneyComponent()
        {
            this.InitializeComponent();
        }
    }
}
