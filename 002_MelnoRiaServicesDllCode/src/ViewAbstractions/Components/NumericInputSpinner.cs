/*
 * A horizontal minus/value/plus control for a whole number held between Min and Max. The buttons
 * call step, which moves Value by one only when the result stays in range and then runs Command
 * with the new value. Any change to Value, Min or Max redraws the label and enables or disables
 * the buttons through update.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// A count between Min and Max with "-" and "+" buttons; each change runs Command.
    /// </summary>
    public class NumericInputSpinner : ContentView
    {
        /// <summary>
        /// The binding is two-way, so a step writes back to the bound source. Assigning Value
        /// directly is not clamped to Min and Max; only step checks the range.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(int), typeof(NumericInputSpinner), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((NumericInputSpinner)bindable).update());

        public static readonly BindableProperty MinProperty =
            BindableProperty.Create(nameof(Min), typeof(int), typeof(NumericInputSpinner), 0,
                propertyChanged: (bindable, oldValue, newValue) => ((NumericInputSpinner)bindable).update());

        public static readonly BindableProperty MaxProperty =
            BindableProperty.Create(nameof(Max), typeof(int), typeof(NumericInputSpinner), int.MaxValue,
                propertyChanged: (bindable, oldValue, newValue) => ((NumericInputSpinner)bindable).update());

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NumericInputSpinner));

        private readonly Button _minus = new Button { Text = "-" };
        private readonly Button _plus = new Button { Text = "+" };
        private readonly Label _value = new Label { VerticalTextAlignment = TextAlignment.Center };

        public NumericInputSpinner()
        {
            _minus.Clicked += (sender, e) => step(-1);
            _plus.Clicked += (sender, e) => step(1);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _minus, _value, _plus } };
            // Property-changed callbacks run only when a value changes, so the defaults (Value 0,
            // Min 0, Max int.MaxValue) are drawn here: the label shows "0", minus is disabled and
            // plus is enabled.
            update();
        }

        public virtual int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public virtual int Min
        {
            get { return (int)GetValue(MinProperty); }
            set { SetValue(MinProperty, value); }
        }

        public virtual int Max
        {
            get { return (int)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }

        public virtual ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        private void step(int by)
        {
            var newValue = Value + by;
            // Example with Min 0, Max 3 and Value 3: step(1) gives 4, which is above Max, so
            // nothing changes and Command does not run.
            if (newValue < Min || newValue > Max)
            {
                return;
            }

            Value = newValue;
            // Command receives the already updated Value, and it is skipped when CanExecute
            // refuses it.
            if (Command != null && Command.CanExecute(Value))
            {
                Command.Execute(Value);
            }
        }

        private void update()
        {
            _value.Text = Value.ToString();
            _minus.IsEnabled = Value > Min;
            _plus.IsEnabled = Value < Max;
        }
    }
}
