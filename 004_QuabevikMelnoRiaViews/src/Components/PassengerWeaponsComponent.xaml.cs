/*
 * Code-behind that just loads the XAML layout for passenger weapons.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerWeaponsComponent : ContentView
    {
        public PassengerWeaponsComponent()
        {
            this.InitializeComponent();
        }
    }
}
