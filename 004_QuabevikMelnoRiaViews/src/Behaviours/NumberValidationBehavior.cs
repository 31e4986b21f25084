/*
 * Filters an Entry's text as the user types, removing every non-digit character and writing the
 * text back only when something was removed. In dialling-code mode a single leading plus sign
 * survives.
 */
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Behaviours
{
    /// <summary>
    /// Keeps an entry to digits only; a dialling code may also start with "+".
    /// </summary>
    public class NumberValidationBehavior : Behavior<Entry>
    {
        readonly NumberType _numberType;

        public NumberValidationBehavior() : this(NumberType.NUMBER)
        {
        }

        public NumberValidationBehavior(NumberType numberType)
        {
            _numberType = numberType;
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var text = args.NewTextValue;
            if (string.IsNullOrEmpty(text))
                return;

            // Only a leading "+" is kept, and only for NumberType.Isdcode; "+4a4" gives "+44"
            // there and "44" in number mode.
            var plus = _numberType == NumberType.Isdcode && text.StartsWith("+") ? "+" : string.Empty;
            var digits = plus + new string(text.Skip(plus.Length).Where(char.IsDigit).ToArray());
            // Writing the text back raises TextChanged again, but that second pass finds nothing
            // to strip, so the loop ends.
            if (digits != text)
                ((Entry)sender).Text = digits;
        }
    }
}
