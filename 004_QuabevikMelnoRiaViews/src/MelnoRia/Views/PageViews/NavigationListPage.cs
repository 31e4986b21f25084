using Xamarin.Forms;

namespace MelnoRia.Views.PageViews
{
    /// <summary>
    /// The list page registered for navigation by name; nothing navigates to it yet, so it has no
    /// content of its own.
    /// </summary>
    public class NavigationListPage : ContentPage
    {
    }
}
