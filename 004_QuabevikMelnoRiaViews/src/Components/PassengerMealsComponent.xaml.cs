/*
 * Code-behind that just loads the XAML layout for passenger meals.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerMealsComponent : ContentView
    {
        public PassengerMealsComponent()
        {
            this.InitializeComponent();
        }
    }
}
