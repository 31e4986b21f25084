using System.Collections;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// A stack layout that draws one child per item of ItemsSource from ItemTemplate; the template
    /// may give a view or a ViewCell.
    /// </summary>
    public class BindableStacklayout : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BindableStacklayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((BindableStacklayout)bindable).CreateStack());

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(BindableStacklayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((BindableStacklayout)bindable).CreateStack());

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Rebuilds every child from the current items; each item becomes its child's binding
        /// context.
        /// </summary>
        public void CreateStack()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;

            foreach (object item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template.CreateContent();
                var view = content is ViewCell cell ? cell.View : content as View;
                if (view == null)
                    continue;
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }
}
