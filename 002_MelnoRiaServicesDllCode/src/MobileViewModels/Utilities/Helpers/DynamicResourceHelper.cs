/*
 * Looks up values in the running Xamarin.Forms application's resource dictionary. Missing or
 * unusable entries fall back to a single space for text and to 0 for numbers.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    using System;
    using System.Globalization;
    using Quabevik.MelnoRia.Services.Helpers;
    using Xamarin.Forms;
    public class DynamicResourceHelper
    {
        public static string GetString(string resourceKey)
        {
            string value = null;
            if (Application.Current.Resources.ContainsKey(resourceKey))
            {
                value = Application.Current.Resources[resourceKey] as string;
            }

            // A missing key, a non-string resource or an empty string all give " " rather than
            // null.
            return !string.IsNullOrEmpty(value) ? value : " ";
        }

        public static int GetIntFromHexString(string resourceKey)
        {
            int value = 0;
            if (Application.Current.Resources.ContainsKey(resourceKey))
            {
                try
                {
                    // HexNumber takes bare hex digits, so "FF" gives 255. A non-string resource
                    // becomes null, and parsing it throws. Any parse failure is reported and
                    // leaves the result at 0.
                    value = Int32.Parse(Application.Current.Resources[resourceKey] as string, System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception exception)
                {
                    GoAppCenter.Instance.SendException(exception);
                }

            }

            return value;
        }
    }
}
