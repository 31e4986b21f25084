/*
 * A single-item carousel: a new ItemsSource rechecks the selection, a new SelectedItem redraws,
 * and swipes move the selection by one. Every redraw builds the current item's view anew from
 * ItemTemplate and gives it the item as its binding context.
 */
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Shows one item of ItemsSource at a time, the SelectedItem, drawn with ItemTemplate. With no
    /// selection the first item is selected; a swipe left selects the next item, a swipe right the one before.
    /// </summary>
    public class CarouselLayout : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselLayout), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout)bindable).selectFirstIfNone());

        /// <summary>
        /// Two-way, so a swipe's new selection flows back to the bound source; each change rebuilds
        /// Content.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CarouselLayout), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout)bindable).showSelectedItem());

        private DataTemplate _itemTemplate;

        public CarouselLayout()
        {
            var swipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Left | SwipeDirection.Right };
            swipe.Swiped += (sender, e) => selectBy(e.Direction == SwipeDirection.Left ? 1 : -1);
            GestureRecognizers.Add(swipe);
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

        public virtual DataTemplate ItemTemplate
        {
            // ItemTemplate is a plain property, not bindable, so setting it in code redraws at
            // once.
            get { return _itemTemplate; }
            set
            {
                _itemTemplate = value;
                showSelectedItem();
            }
        }

        private void selectFirstIfNone()
        {
            var items = ItemsSource?.Cast<object>().ToList();
            // Assigning SelectedItem fires its changed handler, which draws the item. Otherwise
            // the current selection is drawn directly: when it is still in the list, and when the
            // list is empty or null, in which case an old selection is kept.
            if (items != null && items.Count > 0 && !items.Contains(SelectedItem))
            {
                SelectedItem = items[0];
            }
            else
            {
                showSelectedItem();
            }
        }

        private void selectBy(int step)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            // IndexOf gives -1 for a selection not in the list, so a left swipe then lands on
            // index 0 and selects the first item, while a right swipe gives -2 and does nothing.
            // Steps past either end are ignored as well.
            var index = items == null ? -1 : items.IndexOf(SelectedItem) + step;
            // A null list gives -1, so the bounds test fails before items.Count is read.
            if (index >= 0 && index < items.Count)
            {
                SelectedItem = items[index];
            }
        }

        private void showSelectedItem()
        {
            if (ItemTemplate == null || SelectedItem == null)
            {
                Content = null;
                return;
            }

            // A DataTemplateSelector picks a template per item; a template whose content is not a
            // View leaves Content empty.
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(SelectedItem, this) : ItemTemplate;
            var view = template.CreateContent() as View;
            if (view != null)
            {
                view.BindingContext = SelectedItem;
            }

            Content = view;
        }
    }
}
