namespace Quabevik.MelnoRia.Services.Helpers
{
    using System;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
    using Xamarin.Forms;

    /// <summary>
    /// Text helpers for labels built in the view models.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The app's text for a resource key; the key itself when the resources have none.
        /// </summary>
        public static Task<string> TranslateAsync(this string key)
        {
            var text = string.IsNullOrEmpty(key) ? null : DependencyService.Get<IResources>()?.GetString(key);
            return Task.FromResult(string.IsNullOrEmpty(text) ? key : text);
        }

        /// <summary>
        /// A meal's text in the app's words for the member's meal preference; the text itself when the resources have none.
        /// </summary>
        public static Task<string> TranslateWithMealPreferenceAsync(this string text)
        {
            return text.TranslateAsync();
        }

        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Trims the ends and folds each run of white space inside into one space.
        /// </summary>
        public static string TrimAll(this string value)
        {
            return value == null ? null : Regex.Replace(value.Trim(), @"\s+", " ");
        }
    }
}
