/*
 * Draws a page indicator as a single centred label of dots, one per item of ItemsSource, with the
 * dot of the item equal to SelectedItem filled. Replacing either property rebuilds the whole text.
 */
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// One dot per item of ItemsSource, the dot of SelectedItem filled.
    /// </summary>
    public class PagerIndicatorDots : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(PagerIndicatorDots), null,
                propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots)bindable).drawDots());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(PagerIndicatorDots), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots)bindable).drawDots());

        private readonly Label _dots = new Label { HorizontalOptions = LayoutOptions.Center };

        public PagerIndicatorDots()
        {
            Content = _dots;
        }

        public virtual IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public virtual object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private void drawDots()
        {
            // A null ItemsSource gives an empty label. Only replacing ItemsSource or SelectedItem
            // redraws the dots; items added to the same collection are not picked up.
            var items = ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
            // Example: three items with the second selected give "○ ● ○". The static object.Equals
            // is used, so every item equal to SelectedItem is filled, and a null item matches a
            // null selection.
            _dots.Text = string.Join(" ", items.Select(item => Equals(item, SelectedItem) ? "●" : "○"));
        }
    }
}
