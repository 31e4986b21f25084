using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The shopping cart's content: the booked journeys, the price rows (fare, taxes, seats, services...) and their total,
    /// and the way to the full taxes and fees, all bound to the cart page's view model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoShoppingCartComponent : ContentView
    {
        public GoShoppingCartComponent()
        {
            InitializeComponent();
        }
    }
}
