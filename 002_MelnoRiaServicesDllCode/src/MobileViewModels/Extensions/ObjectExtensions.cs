using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Extensions
{
    /// <summary>
    /// Helpers the view models use on models and text.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// A deep copy made through JSON, so the copy shares nothing with the source. A member that leads back to
        /// an object being copied (a flight's fare selection names its flight) is left out of the copy.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
        }

        public static bool ContainsIgnoreCase(this string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
