/*
 * Code-behind that just loads the XAML layout for the passenger cancel-protect view.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerCancelProtectComponent : ContentView
    {
        public PassengerCancelProtectComponent()
        {
            this.InitializeComponent();

        }
    }
}
