/*
 * Renders a bindable sequence as a stack of views: each item is run through a data template, and
 * the resulting views go into a fresh StackLayout that becomes this view's content. Setting
 * ItemsSource triggers a rebuild. If the source raises collection-change notifications, each later
 * change also rebuilds the whole stack rather than patching single children. ItemTemplate,
 * Orientation and Spacing are read only during a rebuild, so changing them alone leaves the
 * current content as it is until the next rebuild.
 */
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class TemplateStackLayout: ContentView
    {
        #region Bindable Properties
        /// <summary>
        /// Any non-generic IEnumerable is accepted; each assignment runs onItemsSourceChanged, and
        /// assigning null clears the content at once.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(TemplateStackLayout), defaultValue: null,
                                                       defaultBindingMode: BindingMode.TwoWay,
                                                       propertyChanging: null,
                                                       propertyChanged: onItemsSourceChanged,
                                                       validateValue: null);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }



        /// <summary>
        /// The template must create a ViewCell, because only the cell's View is stacked; a template
        /// producing anything else adds nothing for that item.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(TemplateStackLayout), defaultValue: null,
                                                       defaultBindingMode: BindingMode.TwoWay,
                                                       propertyChanging: null,
                                                       propertyChanged: null,
                                                       validateValue: null);

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }



        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(TemplateStackLayout), defaultValue: StackOrientation.Vertical,
                                                       defaultBindingMode: BindingMode.TwoWay,
                                                       propertyChanging: null,
                                                       propertyChanged: null,
                                                       validateValue: null);

        public StackOrientation Orientation
        {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }


        /// <summary>
        /// The default is StackLayout's own default spacing, so an unset value matches a plain
        /// StackLayout.
        /// </summary>
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(TemplateStackLayout), defaultValue: StackLayout.SpacingProperty.DefaultValue,
                                                       defaultBindingMode: BindingMode.TwoWay,
                                                       propertyChanging: null,
                                                       propertyChanged: null,
                                                       validateValue: null);

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }
        /// <summary>
        /// Rebuilds immediately and, when the new source implements INotifyCollectionChanged,
        /// attaches a handler that rebuilds after every add, remove, replace or reset.
        /// </summary>
        private static void onItemsSourceChanged(BindableObject bindable, object value, object newValue)
        {
            // The static callback receives its owner as a plain BindableObject, so it is cast back
            // before use.
            if (!(bindable is TemplateStackLayout layout))
                return;

            if (layout.ItemsSource is System.Collections.Specialized.INotifyCollectionChanged c)
            {
                c.CollectionChanged += (sender, args) =>
                {
                    layout.CreateContent();
                };
            }
            layout.CreateContent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Discards and recreates every child view on each call, so cost grows with item count:
        /// adding one item to a 50-item collection creates 51 new views.
        /// </summary>
        public void CreateContent()
        {
            // Both template and source are needed; if either is missing, the content is cleared
            // rather than left showing stale items.
            if (ItemTemplate == null || ItemsSource == null)
            {
                Content = null;
                return;
            }

            var layout = new StackLayout
            {
                Orientation = this.Orientation,
                
                Padding = 0,
                Margin = 0,
                Spacing = Spacing
            };

            foreach (object i in this.ItemsSource)
            {
                // Each call yields a new cell, so no view is shared between items.
                var view = this.ItemTemplate.CreateContent() as ViewCell;
                if (view != null)
                {
                    // Setting the context on each view makes the template's bindings resolve
                    // against that item instead of inheriting this view's context.
                    view.View.BindingContext = i;
                    layout.Children.Add(view.View);
                }
            }
            // Assigned only after the loop, so the finished stack replaces the old content in one
            // step.
            this.Content = layout;
        }
        #endregion
    }
}
