/*
 * Wraps a check box in a bindable IsChecked property and keeps the two in step in both directions.
 * A change made through the property, by code or by a two-way binding, is pushed into
 * AcceptTermsCheckBox. A user toggling the box is copied back into the property. Each direction
 * writes only when the values differ, which stops the two updates from setting off each other in a
 * loop.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsAndConditionsComponent : ContentView
    {
        private IResources _goResources;
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked),
            typeof(bool),
            typeof(TermsAndConditionsComponent),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var component = (TermsAndConditionsComponent)bindable;
                if (component.AcceptTermsCheckBox.IsChecked != (bool)newValue)
                    component.AcceptTermsCheckBox.IsChecked = (bool)newValue;
            });
        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);

            set
            {
                SetValue(IsCheckedProperty, value);
                // The propertyChanged callback has already synced the box, so this check usually
                // finds the values equal and skips the write.
                if (AcceptTermsCheckBox.IsChecked != value)
                    AcceptTermsCheckBox.IsChecked = value;
            }
        }

        public TermsAndConditionsComponent()
        {
            InitializeComponent();
            _goResources = DependencyService.Get<IResources>();

            AcceptTermsCheckBox.PropertyChanged += (sender, args) =>
            {
                // The PropertyName filter ignores every other property change on the check box.
                if (args.PropertyName == "IsChecked" && IsChecked != AcceptTermsCheckBox.IsChecked)
                        IsChecked = AcceptTermsCheckBox.IsChecked;
            };
        }
    }
}
