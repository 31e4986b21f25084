using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Behaviours
{
    /// <summary>
    /// Keeps a card security code entry to at most three digits, the length of the card types the
    /// app accepts.
    /// </summary>
    public class GoCVVValidatorBehaviour : Behavior<Entry>
    {
        const int MaxLength = 3;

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

            var cvv = new string(text.Where(char.IsDigit).Take(MaxLength).ToArray());
            if (cvv != text)
                ((Entry)sender).Text = cvv;
        }
    }
}
