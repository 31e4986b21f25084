/*
 * Shows a service name, cost and currency in three labels from the XAML layout, exposing them as
 * bindable properties for bindings or for callers of IServiceCostComponent. Each property's change
 * callback writes the new value straight into its own label, and the labels are never read back.
 * Callbacks run only when a value actually changes, so each label keeps its markup text until a
 * value different from the default is set.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class ServiceCostComponent : ContentView, IServiceCostComponent
    {
        public string ServiceName
        {
            get => (string)GetValue(ServiceNameProperty);
            set => SetValue(ServiceNameProperty, value);
        }

        public decimal ServiceCost
        {
            get => (decimal)GetValue(ServiceCostProperty);
            set => SetValue(ServiceCostProperty, value);
        }

        public string Currency
        {
            get => (string)GetValue(CurrencyProperty);
            set => SetValue(CurrencyProperty, value);
        }

        public ServiceCostComponent()
        {
            InitializeComponent();
        }

        private void UpdateServiceName(string newValue)
        {
            ServiceNameLabel.Text = newValue;
        }

        private void UpdateServiceCost(decimal newValue)
        {
            // Uses the current culture's default decimal format and keeps the decimal's scale, so
            // 12.50m shows as "12.50", or "12,50" where the comma is the decimal separator; no
            // currency symbol is added.
            ServiceCostLabel.Text = newValue.ToString();
        }

        private void UpdateCurrency(string newValue)
        {
            BookingCurrencyLabel.Text = newValue;
        }

        /// <summary>
        /// OneWay by default, so values flow from the binding source into the view and never back.
        /// </summary>
        public static readonly BindableProperty ServiceNameProperty = BindableProperty.Create(
            "ServiceName",
            typeof(string),
            typeof(ServiceCostComponent),
            defaultValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
                ((ServiceCostComponent)bindable).UpdateServiceName((string)newValue),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Because the default is zero, assigning 0 before any other cost raises no callback, and
        /// the cost label keeps whatever text the markup gave it.
        /// </summary>
        public static readonly BindableProperty ServiceCostProperty = BindableProperty.Create(
            "ServiceCost",
            typeof(decimal),
            typeof(ServiceCostComponent),
            defaultValue: decimal.Zero,
            propertyChanged: (bindable, oldValue, newValue) =>
                ((ServiceCostComponent)bindable).UpdateServiceCost((decimal)newValue),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Changing the currency updates only BookingCurrencyLabel and is never merged into the
        /// cost label's text.
        /// </summary>
        public static readonly BindableProperty CurrencyProperty = BindableProperty.Create(
            "Currency",
            typeof(string),
            typeof(ServiceCostComponent),
            "",
            propertyChanged: (bindable, oldValue, newValue) =>
                ((ServiceCostComponent)bindable).UpdateCurrency((string)newValue),
            defaultBindingMode: BindingMode.OneWay);
    }
}
