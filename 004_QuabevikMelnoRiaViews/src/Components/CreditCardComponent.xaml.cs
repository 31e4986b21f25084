using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.CodeDom.Compiler;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using System;


namespace Quabevik.MelnoRia.Views.Components
{
    [XamlFilePath("Components/CreditCardComponent.xaml")]
    public class CreditCardComponent : ContentView
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private CustomEntry CreditCardEntry;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EventToCommandBehavior CreditCardNumberBehavior;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        Image CameraIcon;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private CreditCardExpirationComponent CardExpirationComponent;

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private CustomEntry CvvEntry;
        public CreditCardComponent()
        {
           
            InitializeComponent();
            BindingContextChanged += CreditCardComponent_BindingContextChanged;
        }

        void CreditCardComponent_BindingContextChanged(object sender, EventArgs e)
        {
            CreditCardNumberBehavior.BindingContext = BindingContext;
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(CreditCardComponent));
            CreditCardEntry = this.FindByName<CustomEntry>("CreditCardEntry");
            CreditCardNumberBehavior = this.FindByName<EventToCommandBehavior>("CreditCardNumberBehavior");
            CameraIcon = this.FindByName<Image>("CameraIcon");
            CardExpirationComponent = this.FindByName<CreditCardExpirationComponent>("CardExpirationComponent");
            CvvEntry = this.FindByName<CustomEntry>("CvvEntry");
        }
    }
}
