/*
 * Code-behind that just loads the XAML layout for passenger paid lounge.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerPaidLoungeComponent : ContentView
    {
        public PassengerPaidLoungeComponent()
        {
            this.InitializeComponent();
        }
    }
}
