/*
 * Wraps one Button: Amount and Currency are bindable strings whose changes rebuild the button
 * text, and Command is a bindable property copied onto the button whenever it changes.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The pay button: shows the amount with its currency and runs Command when tapped.
    /// </summary>
    public class PriceButtonComponent : ContentView
    {
        public static readonly BindableProperty AmountProperty = BindableProperty.Create(nameof(Amount), typeof(string), typeof(PriceButtonComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((PriceButtonComponent)bindable).showPrice());

        public static readonly BindableProperty CurrencyProperty = BindableProperty.Create(nameof(Currency), typeof(string), typeof(PriceButtonComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((PriceButtonComponent)bindable).showPrice());

        /// <summary>
        /// The button itself holds the command, so tapping it runs Command, and the command's
        /// CanExecute governs whether the button is enabled.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(PriceButtonComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((PriceButtonComponent)bindable)._button.Command = (ICommand)newValue);

        readonly Button _button = new Button();

        public string Amount
        {
            get { return (string)GetValue(AmountProperty); }
            set { SetValue(AmountProperty, value); }
        }

        public string Currency
        {
            get { return (string)GetValue(CurrencyProperty); }
            set { SetValue(CurrencyProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public PriceButtonComponent()
        {
            // The text stays unset until Amount or Currency first changes, because the constructor
            // does not call showPrice.
            Content = _button;
        }

        void showPrice()
        {
            // Trim drops the joining space when one part is null or empty: Amount "4500" with a
            // null Currency gives "4500", and both null give an empty text.
            _button.Text = $"{Amount} {Currency}".Trim();
        }
    }
}
