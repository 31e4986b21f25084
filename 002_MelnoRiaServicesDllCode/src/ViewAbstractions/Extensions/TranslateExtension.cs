/*
 * XAML markup extension that treats its Text as a resource key and returns the localized string.
 * GetTranslatedString asks the shared ResourceManager from ResourceCacheService for the key, using
 * the culture from that service's localize service. ProvideValue turns literal backslash-n
 * sequences into real line breaks and falls back to the key itself when no translation is found.
 */
using System;
using System.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Extensions
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public virtual string Text { get; set; }  // Text that displays on Page - i.e. the string value of the Xaml FIELD
        public virtual string ResourceId { get; protected set; } = "Misatro.DotRez.Mobile.AppResources";

        /// <summary>
        /// Read from the singleton each time an instance is created, so every instance shares the
        /// same manager.
        /// </summary>
        public virtual object TranslationProvider { get; protected set; } = ResourceCacheService.Instance.ResourceManager;

        public virtual string GetTranslatedString(string key)
        {
            if (TranslationProvider is ResourceManager manager && manager != null)
            {
                // With no localize service set, the culture argument is null and ResourceManager
                // uses the current UI culture.
                return manager.GetString(key, ResourceCacheService.Instance.LocalizeService?.GetCurrentCultureInfo());
            }

            return string.Empty;
        }

        public virtual object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null || TranslationProvider == null)
                return ""; //In case of binding error, show empty text (may cause visual problems in the app UI)


            string translatedString = GetTranslatedString(Text);

            if (translatedString != null)
            {
                // Replaces the two characters backslash and n, so a resource value "Line1\nLine2"
                // stored with a literal backslash shows as two lines.
                translatedString = translatedString.Replace("\\n", Environment.NewLine);
            }

            // Null or empty results fall back to the key, so a missing entry shows the key instead
            // of blank text.
            if (string.IsNullOrEmpty(translatedString))
                translatedString = Text;

            return translatedString;
        }
    }
}
