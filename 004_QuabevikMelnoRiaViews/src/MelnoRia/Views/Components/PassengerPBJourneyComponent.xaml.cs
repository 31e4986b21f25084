/*
 * Code-behind for a ContentView; its constructor only loads the paired XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class PassengerPBJourneyComponent : ContentView
    {
        public PassengerPBJourneyComponent()
        {
            InitializeComponent();
        }
    }
}
