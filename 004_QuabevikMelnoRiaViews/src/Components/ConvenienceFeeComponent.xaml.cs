using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlFilePath("Components/ConvenienceFeeComponent.xaml")]
    public class ConvenienceFeeComponent : ContentView, Interfaces.Components.IGoConvenienceFeeComponent
    {
        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private global::Quabevik.MelnoRia.Views.Pages.CustomLabel ConvenienceFeeLabel;

        public ConvenienceFeeComponent()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(ConvenienceFeeComponent));
            ConvenienceFeeLabel = this.FindByName<global::Quabevik.MelnoRia.Views.Pages.CustomLabel>("ConvenienceFeeLabel");
        }

        public static BindableProperty FeeCostProperty = BindableProperty.Create(propertyName: nameof(FeeCost), returnType: typeof(string), declaringType: typeof(ConvenienceFeeComponent), defaultBindingMode: BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            try
            {
                var _res = DependencyService.Get<IResources>();
                var _component = bindable as ConvenienceFeeComponent;

                decimal _feeValue = Convert.ToDecimal(newValue);

                _component.ConvenienceFeeLabel.Text = string.Format(_res.GetString("GoConvenienceFeeText"), _feeValue, _feeValue * 2, BookingManager.Instance.Booking.SelectedDestinationStation.CurrencyCode);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        });

        public string FeeCost
        {
            get { return (string)GetValue(FeeCostProperty); }
            set { SetValue(FeeCostProperty, value); }
        }
    }
}
