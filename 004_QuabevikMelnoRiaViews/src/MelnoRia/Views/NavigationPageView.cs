using Xamarin.Forms;

namespace MelnoRia.Views
{
    /// <summary>
    /// The navigation page registered for navigation by name.
    /// </summary>
    public class NavigationPageView : NavigationPage
    {
        public NavigationPageView()
        {
        }

        public NavigationPageView(Page root) : base(root)
        {
        }
    }
}
