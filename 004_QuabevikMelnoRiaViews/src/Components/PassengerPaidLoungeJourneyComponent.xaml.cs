/*
 * Code-behind that just loads the XAML layout for one journey's lounge.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerPaidLoungeJourneyComponent : ContentView
    {
        public PassengerPaidLoungeJourneyComponent()
        {
            this.InitializeComponent();
        }
    }
}
