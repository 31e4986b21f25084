/*
 * Base for entry validators: a subclass supplies Validate, and the base subscribes to TextChanged
 * on attach and unsubscribes on detach.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Checks an entry's text on every change and publishes the outcome through IsValid, which
    /// screens bind to.
    /// </summary>
    public abstract class ValidatorBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Defaults to false and binds two-way, so a bound view-model property receives each new
        /// outcome.
        /// </summary>
        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(ValidatorBehavior), false, BindingMode.TwoWay);

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        protected abstract bool Validate(string text);

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += onTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= onTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void onTextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs only on text changes, not on attach, so text already in the entry leaves
            // IsValid unchanged until the first edit.
            IsValid = Validate(e.NewTextValue);
        }
    }
}
