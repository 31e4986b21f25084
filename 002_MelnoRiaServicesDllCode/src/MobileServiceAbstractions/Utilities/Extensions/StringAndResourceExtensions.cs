using System;
using System.Globalization;
using System.Resources;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Extensions
{
    /// <summary>
    /// Conversions of reservation system values for display.
    /// </summary>
    public static class StringAndResourceExtensions
    {
        /// <summary>
        /// The date in the text, or DateTime.MinValue when it is not one.
        /// </summary>
        public static DateTime TryParseToDateTime(this string text)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) ? value : DateTime.MinValue;
        }

        /// <summary>
        /// The resource text named like the enum value, or the value's name when there is none.
        /// </summary>
        public static string GetEnumString(this ResourceManager resourceManager, Enum value)
        {
            return resourceManager.GetString(value.ToString()) ?? value.ToString();
        }
    }
}
