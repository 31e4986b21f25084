using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Extensions
{
    /// <summary>
    /// Helpers the view models use on models, text and navigation.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// A deep copy made through JSON, so the copy shares nothing with the source.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }

        public static bool ContainsIgnoreCase(this string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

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
        /// Shows the page modally unless a page of the same type is already the top modal page.
        /// </summary>
        public static Task PushModalSingleAsync(this INavigation navigation, Page page, bool animated = true)
        {
            var top = navigation.ModalStack.LastOrDefault();
            if (top != null && top.GetType() == page.GetType())
            {
                return Task.CompletedTask;
            }

            return navigation.PushModalAsync(page, animated);
        }
    }
}
