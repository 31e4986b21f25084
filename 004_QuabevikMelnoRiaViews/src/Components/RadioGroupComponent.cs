/*
 * Keeps a list of radio options and a two-way bindable CurrentSelectedValue in step. Setting
 * ItemSource wires each option's OnCheckedChanged to SetSelection and adds it as a child. A tap
 * through SetSelection unchecks the others and writes the chosen Value back. A change of
 * CurrentSelectedValue from outside rechecks the options by Equals.
 */
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// Stacks radio options so that one at a time is checked; CurrentSelectedValue holds the Value
    /// of the checked option.
    /// </summary>
    public class RadioGroupComponent : ContentView, IRadioGroupComponent
    {
        public static readonly BindableProperty CurrentSelectedValueProperty = BindableProperty.Create(nameof(CurrentSelectedValue), typeof(object), typeof(RadioGroupComponent), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((RadioGroupComponent)bindable).checkValue(newValue));

        IList<IRadioComponent> _itemSource = new List<IRadioComponent>();

        public StackLayout OptionsContainer { get; } = new StackLayout();

        public object DefaultValue { get; set; }

        public object CurrentSelectedValue
        {
            get { return GetValue(CurrentSelectedValueProperty); }
            set { SetValue(CurrentSelectedValueProperty, value); }
        }

        public Color ContainerBackgroundColor
        {
            get { return OptionsContainer.BackgroundColor; }
            set { OptionsContainer.BackgroundColor = value; }
        }

        /// <summary>
        /// Setting the options replaces the ones shown; the option whose Value equals
        /// CurrentSelectedValue, else DefaultValue, starts checked.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IList<IRadioComponent>), typeof(RadioGroupComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RadioGroupComponent)bindable).Show((IList<IRadioComponent>)newValue));

        public IList<IRadioComponent> ItemSource
        {
            // The getter returns the backing list rather than GetValue, so it reflects only what
            // Show stored; before any assignment it is an empty list.
            get { return _itemSource; }
            set { SetValue(ItemSourceProperty, value); }
        }

        void Show(IList<IRadioComponent> value)
        {
            // A null list is replaced by an empty one, so checkValue and SetSelection can always
            // iterate over it.
            _itemSource = value ?? new List<IRadioComponent>();
            OptionsContainer.Children.Clear();
            foreach (var radio in _itemSource)
            {
                radio.OnCheckedChanged = SetSelection;
                // Each option must be a View, or this cast throws InvalidCastException.
                OptionsContainer.Children.Add((View)radio);
            }
            // With no current value but a DefaultValue, the assignment below fires the property's
            // changed handler, which checks the matching option.
            if (CurrentSelectedValue != null)
                checkValue(CurrentSelectedValue);
            else if (DefaultValue != null)
                CurrentSelectedValue = DefaultValue;
        }

        public RadioGroupComponent()
        {
            Content = OptionsContainer;
        }

        public void SetSelection(IRadioComponent radioSelected)
        {
            foreach (var radio in _itemSource.Where(r => r != radioSelected))
                radio.IsChecked = false;
            radioSelected.IsChecked = true;
            // If Value equals the current selection, no change fires, and the loop above has
            // already set the options.
            CurrentSelectedValue = radioSelected.Value;
        }

        void checkValue(object value)
        {
            foreach (var radio in _itemSource)
                radio.IsChecked = Equals(radio.Value, value);
        }
    }
}
