/*
 * Extends NullableDatePicker with settings for other code to read: the navigation links are
 * bindable, while the padding and placeholder values are plain properties.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Nullable date picker with a placeholder, per-platform inner padding and field-to-field
    /// navigation.
    /// </summary>
    public class CustomDatePicker : NullableDatePicker, ICustomDatePicker
    {
        /// <summary>
        /// NextEntry and PreviousEntry only store the neighbouring fields; nothing in this class
        /// moves the focus, unlike CustomEntry's Completed handler.
        /// </summary>
        public static readonly BindableProperty NextEntryProperty =
            BindableProperty.Create(nameof(NextEntry), typeof(INavigatableVisualElement), typeof(CustomDatePicker));

        public static readonly BindableProperty PreviousEntryProperty =
            BindableProperty.Create(nameof(PreviousEntry), typeof(INavigatableVisualElement), typeof(CustomDatePicker));

        /// <summary>
        /// Plain properties, so they cannot be bound and changing them raises no property-changed
        /// notice.
        /// </summary>
        public virtual int InnerPaddingAndroid { get; set; }

        public virtual int InnerPaddingiOS { get; set; }

        /// <summary>
        /// Shown while no date has been picked.
        /// </summary>
        public virtual string PlaceHolder { get; set; }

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
    }
}
