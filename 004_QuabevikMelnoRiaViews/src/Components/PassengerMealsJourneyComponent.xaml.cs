/*
 * Code-behind that just loads the XAML layout for one journey's meals.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerMealsJourneyComponent : ContentView
    {
        public PassengerMealsJourneyComponent()
        {
            this.InitializeComponent();
        }
    }
}
