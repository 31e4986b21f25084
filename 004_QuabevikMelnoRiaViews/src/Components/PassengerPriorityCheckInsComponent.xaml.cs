/*
 * Code-behind that just loads the XAML layout for passenger priority check-ins.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerPriorityCheckInsComponent : ContentView
    {
        public PassengerPriorityCheckInsComponent()
        {
            this.InitializeComponent();
        }
    }
}
