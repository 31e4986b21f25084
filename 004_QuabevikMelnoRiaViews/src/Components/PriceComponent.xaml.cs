/*
 * Code-behind for a compiled XAML price view that adds one bindable flag,
 * ShowDecimalBelowCurrencyCode. The flag is registered with no change callback, so nothing in this
 * class reacts when it changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PriceComponent : ContentView
    {
        /// <summary>
        /// Defaults to true. It uses one-way binding, so values flow from a bound source into this
        /// view and are never written back.
        /// </summary>
        public static readonly BindableProperty ShowDecimalBelowCurrencyCodeProperty = BindableProperty.Create(propertyName: "ShowDecimalBelowCurrencyCode", returnType: typeof(bool), declaringType: typeof(PriceComponent), defaultValue: true,
        defaultBindingMode: BindingMode.OneWay);

        public bool ShowDecimalBelowCurrencyCode
        {
            get { return (bool)GetValue(ShowDecimalBelowCurrencyCodeProperty); }
            set { SetValue(ShowDecimalBelowCurrencyCodeProperty, value); }
        }

        public PriceComponent()
        {
            InitializeComponent();
        }

    }
}
