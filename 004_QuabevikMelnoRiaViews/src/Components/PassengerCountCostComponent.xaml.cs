/*
 * Loads its XAML layout and exposes the view through IPassengerCountCostComponent, adding no
 * members beyond the constructor.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PassengerCountCostComponent : ContentView, IPassengerCountCostComponent
    {
        public PassengerCountCostComponent()
        {
            this.InitializeComponent();
        }
    }
}
