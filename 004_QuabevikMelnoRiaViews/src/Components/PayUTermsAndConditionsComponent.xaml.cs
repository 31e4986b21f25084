/*
 * Keeps a bindable IsChecked value and the AcceptTermsCheckBox from XAML in step in both
 * directions. A change from a binding or from code reaches the checkbox through the property
 * callback or the setter. A tap reaches IsChecked through the checkbox's PropertyChanged handler.
 * Each path compares before writing, which stops the two sides from echoing changes back and
 * forth.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PayUTermsAndConditionsComponent : ContentView
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            propertyName: nameof(IsChecked),
            returnType: typeof(bool),
            declaringType: typeof(CheckBoxComponent),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var component = (PayUTermsAndConditionsComponent)bindable;
                if (component.AcceptTermsCheckBox.IsChecked != (bool)newValue)
                {
                    component.AcceptTermsCheckBox.IsChecked = (bool)newValue;
                }
            });

        public bool IsChecked
        {
            get
            {
                return (bool)GetValue(IsCheckedProperty);
            }

            set
            {
                SetValue(IsCheckedProperty, value);
                if (AcceptTermsCheckBox.IsChecked != value)
                {
                    AcceptTermsCheckBox.IsChecked = value;
                }
            }
        }

        private IResources _goResources;

        public PayUTermsAndConditionsComponent()
        {
            InitializeComponent();
            _goResources = DependencyService.Get<IResources>();
            // Tracing a tap: the checkbox becomes true, and this handler sees IsChecked false and
            // sets it. SetValue then fires the callback, which finds the checkbox already true and
            // writes nothing.
            AcceptTermsCheckBox.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "IsChecked" && this.IsChecked != AcceptTermsCheckBox.IsChecked)
                {
                    this.IsChecked = AcceptTermsCheckBox.IsChecked;
                }
            };
        }
    }
}
