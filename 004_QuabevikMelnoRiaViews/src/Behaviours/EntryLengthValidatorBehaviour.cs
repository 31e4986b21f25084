using System.Collections.Generic;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Behaviours
{
    public class EntryLengthValidatorBehaviour : Behavior<View>
    {
        public int MaxLength { get; set; }


        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // The change-password page also sets it on the grids around its entries, where it has nothing to trim.
            if (bindable is Entry entry) entry.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            if (bindable is Entry entry) entry.TextChanged -= OnEntryTextChanged;
        }

        /// <summary>
        /// Exactly one character is dropped per event. Setting Text raises TextChanged again, so
        /// longer text is trimmed one character at a time until its length equals MaxLength. With
        /// MaxLength 5 and 7 characters pasted, that is two passes.
        /// </summary>
        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            Entry entry = (Entry)sender;

            if (entry.Text != null && entry.Text.Length > MaxLength)
            {
                string entryText = entry.Text;
                // This drops the final character, not the one the user just typed in the middle of
                // the text.
                entryText = entryText.Remove(entryText.Length - 1); // remove last char
                entry.Text = entryText;
            }


        }
    }
}
