/*
 * Code-behind that just loads the XAML layout for the passenger summary.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerSummary : ContentView
    {
        public PassengerSummary()
        {
            this.InitializeComponent();
        }
    }
}
