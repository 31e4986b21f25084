/*
 * Code-behind for a ContentView whose layout comes from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Components
{
    public partial class PassengerPBComponent : ContentView
    {
        public PassengerPBComponent()
        {
            InitializeComponent();
        }
    }
}
