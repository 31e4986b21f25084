/*
 * Radio group that holds stored-card options and keeps exactly one of them checked. Setting
 * ItemSource rebuilds the stack and hooks each option's OnCheckedChanged to SetSelection.
 * SetSelection unchecks the other options and writes the chosen Value to CurrentSelectedValue,
 * whose change handler checks options again by value. A binding that sets CurrentSelectedValue
 * from outside therefore updates the checks too, and _itemSource is the list both paths share.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// Stacks stored-card options so that one at a time is checked; CurrentSelectedValue holds the
    /// Value of the checked card.
    /// </summary>
    public class CardRadioGroupComponent : ContentView, ICardRadioGroupComponent
    {
        /// <summary>
        /// TwoWay by default, so the chosen card's value flows back to the bound view model.
        /// </summary>
        public static readonly BindableProperty CurrentSelectedValueProperty = BindableProperty.Create(nameof(CurrentSelectedValue), typeof(object), typeof(CardRadioGroupComponent), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((CardRadioGroupComponent)bindable).checkValue(newValue));

        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IList<ICardRadioComponent>), typeof(CardRadioGroupComponent), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((CardRadioGroupComponent)bindable).showItems());

        /// <summary>
        /// Copy of ItemSource with null replaced by an empty list, so the loops never see null.
        /// </summary>
        IList<ICardRadioComponent> _itemSource = new List<ICardRadioComponent>();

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

        public IList<ICardRadioComponent> ItemSource
        {
            get { return (IList<ICardRadioComponent>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        public CardRadioGroupComponent()
        {
            Content = OptionsContainer;
        }

        /// <summary>
        /// The option that reports a check becomes the only checked one, and then its value is
        /// published; setting CurrentSelectedValue runs checkValue, which leaves the same single
        /// option checked.
        /// </summary>
        public void SetSelection(ICardRadioComponent radioSelected)
        {
            foreach (var radio in _itemSource.Where(r => r != radioSelected))
                radio.IsChecked = false;
            radioSelected.IsChecked = true;
            CurrentSelectedValue = radioSelected.Value;
        }

        /// <summary>
        /// Shows the new options; the one whose Value equals CurrentSelectedValue, else
        /// DefaultValue, starts checked.
        /// </summary>
        void showItems()
        {
            _itemSource = ItemSource ?? new List<ICardRadioComponent>();
            OptionsContainer.Children.Clear();
            foreach (var radio in _itemSource)
            {
                // The assignment replaces any earlier handler on that option.
                radio.OnCheckedChanged = SetSelection;
                // Each option must also be a View, or this cast throws.
                OptionsContainer.Children.Add((View)radio);
            }
            // An existing selection wins over DefaultValue, and a selection that matches no option
            // leaves none checked. DefaultValue goes through the property, so it reaches both the
            // binding and checkValue.
            if (CurrentSelectedValue != null)
                checkValue(CurrentSelectedValue);
            else if (DefaultValue != null)
                CurrentSelectedValue = DefaultValue;
        }

        void checkValue(object value)
        {
            // Equals compares by value, so a boxed key matches an equal key; every option that
            // does not match is unchecked.
            foreach (var radio in _itemSource)
                radio.IsChecked = Equals(radio.Value, value);
        }
    }
}
