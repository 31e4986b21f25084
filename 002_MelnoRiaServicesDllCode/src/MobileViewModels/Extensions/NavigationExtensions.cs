using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Extensions
{
    /// <summary>
    /// Navigation helpers of the view models.
    /// </summary>
    public static class NavigationExtensions
    {
        /// <summary>
        /// Pushes the page unless a page of the same type is already on top, so a double tap does
        /// not open a screen twice.
        /// </summary>
        public static Task PushSingleAsync(this INavigation navigation, Page page, bool animated = true)
        {
            var top = navigation.NavigationStack.LastOrDefault();
            if (top != null && top.GetType() == page.GetType())
            {
                return Task.CompletedTask;
            }

            return navigation.PushAsync(page, animated);
        }

        /// <summary>
        /// Shows the page modally unless a page of the same type is already the top modal page; a
        /// navigation page counts as the page it shows, since modal screens come wrapped in one.
        /// </summary>
        public static Task PushModalSingleAsync(this INavigation navigation, Page page, bool animated = true)
        {
            var top = navigation.ModalStack.LastOrDefault();
            if (top != null && ((top as NavigationPage)?.CurrentPage ?? top).GetType() == ((page as NavigationPage)?.CurrentPage ?? page).GetType())
            {
                return Task.CompletedTask;
            }

            return navigation.PushModalAsync(page, animated);
        }
    }
}
