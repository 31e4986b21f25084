/*
 * Code-behind that just loads the XAML layout for one journey's weapons.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerWeaponJourneyComponent : ContentView
    {
        public PassengerWeaponJourneyComponent()
        {
            this.InitializeComponent();
        }
    }
}
