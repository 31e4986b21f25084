using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlFilePath("Components/DiscountPassengerComponent.xaml")]
    public partial class DiscountPassengerComponent : ContentView
    {
        public DiscountPassengerComponent()
        {
            InitializeComponent();
        }

    }
}
