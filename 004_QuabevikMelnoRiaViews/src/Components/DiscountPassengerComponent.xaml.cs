using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlFilePath("Components/DiscountPassengerComponent.xaml")]
    public class DiscountPassengerComponent : ContentView
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private RadioGroupComponent DiscountTypeOptionsRadioButton;

        public DiscountPassengerComponent()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(DiscountPassengerComponent));
            DiscountTypeOptionsRadioButton = this.FindByName<RadioGroupComponent>("DiscountTypeOptionsRadioButton");
        }
    }
}
