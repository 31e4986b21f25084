/*
 * Scroll view that renders every item of ItemsSource into a plain stack, one view per item made
 * from ItemTemplate. Rows are rebuilt only when ItemsSource itself is replaced; changes inside the
 * collection are not watched. ItemTemplate must be set before ItemsSource, because setting the
 * template triggers no load.
 */
using System;
using System.Collections;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// A scrolling stack with one row per item of ItemsSource, each made from ItemTemplate;
    /// OnLoadItemsFinished runs once the rows are in place.
    /// </summary>
    public class CustomScrollView : ScrollView, ICustomScrollView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CustomScrollView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CustomScrollView)bindable).loadItems());

        readonly StackLayout _itemsLayout = new StackLayout();

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate { get; set; }

        public int ItemCount { get; set; }

        public EventHandler OnLoadItemsFinished { get; set; }

        public CustomScrollView()
        {
            Content = _itemsLayout;
        }

        /// <summary>
        /// Binds ItemsSource to the given path on the binding context; a path "Flights" loads rows
        /// once the context has a Flights collection.
        /// </summary>
        public void SetItemSourceBinding(string v)
        {
            this.SetBinding(ItemsSourceProperty, v);
        }

        void loadItems()
        {
            _itemsLayout.Children.Clear();
            // ItemCount is reset here and then counts only the views that are actually added.
            ItemCount = 0;
            // A null source or template leaves the stack empty, and OnLoadItemsFinished is not
            // raised.
            if (ItemsSource == null || ItemTemplate == null)
                return;

            foreach (object item in ItemsSource)
            {
                var content = ItemTemplate.CreateContent();
                // A template may produce a ViewCell, whose View is used, or a View; any other
                // content is skipped and not counted.
                var view = content is ViewCell cell ? cell.View : content as View;
                if (view == null)
                    continue;
                view.BindingContext = item;
                _itemsLayout.Children.Add(view);
                ItemCount++;
            }
            OnLoadItemsFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
