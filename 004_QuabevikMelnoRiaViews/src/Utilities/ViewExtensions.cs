using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Utilities
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Puts the view's current content inside a scroll view, so content taller than the
        /// screen can be scrolled.
        /// </summary>
        public static void WrapInScrollView(this ContentView view)
        {
            view.Content = new ScrollView { Content = view.Content };
        }
    }
}
