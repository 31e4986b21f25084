/*
 * Code-behind for a Xamarin.Forms page whose compiled XAML markup it loads at construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TripsPaymentsDetailsComponent : ContentPage
    {
        public TripsPaymentsDetailsComponent()
        {
            // Builds the XAML-declared content; named elements stay null until this call.
            InitializeComponent();
        }
    }
}
