/*
 * An entry that carries a border setting, links to its neighbouring fields and can capitalise its
 * first letter. Pressing the completion key hands the focus to NextEntry. When AutoCapFirstLetter
 * is on, the Text property-changed hook rewrites the text.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Entry with a border setting and field-to-field navigation: completing it moves the focus to
    /// NextEntry.
    /// </summary>
    public class CustomEntry : Entry, ICustomEntry
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CustomEntry), Color.Default);

        /// <summary>
        /// Defaults to showing a border, coloured Color.Default until BorderColor is set.
        /// </summary>
        public static readonly BindableProperty HasBorderProperty =
            BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(CustomEntry), true);

        public static readonly BindableProperty NextEntryProperty =
            BindableProperty.Create(nameof(NextEntry), typeof(INavigatableVisualElement), typeof(CustomEntry));

        public static readonly BindableProperty PreviousEntryProperty =
            BindableProperty.Create(nameof(PreviousEntry), typeof(INavigatableVisualElement), typeof(CustomEntry));

        public CustomEntry()
        {
            // With no NextEntry set, completing the entry does nothing more.
            Completed += (sender, e) => NextEntry?.Focus();
        }

        public virtual Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public virtual bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        /// <summary>
        /// When set, the first letter typed is made upper case.
        /// </summary>
        public virtual bool AutoCapFirstLetter { get; set; }

        public virtual INavigatableVisualElement NextEntry
        {
            get { return (INavigatableVisualElement)GetValue(NextEntryProperty); }
            set { SetValue(NextEntryProperty, value); }
        }

        public virtual INavigatableVisualElement PreviousEntry
        {
            get { return (INavigatableVisualElement)GetValue(PreviousEntryProperty); }
            set { SetValue(PreviousEntryProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Runs for any Text change, whether typed, bound or set in code: "delhi" becomes
            // "Delhi". Setting Text re-enters this method, but the first letter is then upper
            // case, so the rewrite stops after one pass. Text starting with a digit or a capital
            // is left alone.
            if (propertyName == nameof(Text) && AutoCapFirstLetter && !string.IsNullOrEmpty(Text) && char.IsLower(Text[0]))
            {
                // char.ToUpper uses the current culture.
                Text = char.ToUpper(Text[0]) + Text.Substring(1);
            }
        }
    }
}
