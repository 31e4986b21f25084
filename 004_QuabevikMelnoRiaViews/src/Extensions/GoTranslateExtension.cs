using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using Quabevik.MelnoRia.Resources.Resx;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Extensions
{
    /// <summary>
    /// Translate that looks the key up in the app's own AppResources.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class GoTranslateExtension : TranslateExtension
    {
        public GoTranslateExtension()
        {
            ResourceId = typeof(AppResources).FullName;
            TranslationProvider = AppResources.ResourceManager;
        }
    }
}
