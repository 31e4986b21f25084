/*
 * A picker that only stores links to its previous and next fields, so other code can move the
 * focus along a form; it adds no behaviour of its own.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Picker that takes part in field-to-field navigation.
    /// </summary>
    public class CustomPicker : Picker, ICustomPicker
    {
        /// <summary>
        /// Bindable, so a page can wire the neighbouring fields by binding; either link may stay
        /// null.
        /// </summary>
        public static readonly BindableProperty NextEntryProperty =
            BindableProperty.Create(nameof(NextEntry), typeof(INavigatableVisualElement), typeof(CustomPicker));

        public static readonly BindableProperty PreviousEntryProperty =
            BindableProperty.Create(nameof(PreviousEntry), typeof(INavigatableVisualElement), typeof(CustomPicker));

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
