/*
 * Code-behind that just loads the XAML layout for the cancel-protect view of one journey.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerCancelProtectJourneyComponent : ContentView
    {
        public PassengerCancelProtectJourneyComponent()
        {
            this.InitializeComponent();
        }
    }
}
