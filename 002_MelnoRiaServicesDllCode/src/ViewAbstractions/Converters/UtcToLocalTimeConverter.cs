/*
 * Converts DateTime values for bindings, to local time on the way to the view and back to UTC on
 * the way back. Values whose Kind is Unspecified are passed through unconverted in both
 * directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Converters
{
    public class UtcToLocalTimeConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Uses a DateTime value as is, otherwise parses the value's string form. A null value
            // throws, and unparseable text gives DateTime.MinValue.
            if (value is DateTime valueAsDateTime || DateTime.TryParse(value.ToString(), out valueAsDateTime))
            {
                if (valueAsDateTime.Kind == DateTimeKind.Unspecified)
                {
                    // Returns the original object, not the parsed DateTime, so a string input
                    // comes back as the same string.
                    return value;
                }
                // A Utc value is shifted to local time; a Local value comes back unchanged.
                return valueAsDateTime.ToLocalTime();
            }
            return default(DateTime);
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a null or non-DateTime value.
            var valueAsDateTime = (DateTime) value;
            if (valueAsDateTime.Kind == DateTimeKind.Unspecified)
            {
                return value;
            }
            else
            {
                // A Local value is shifted to UTC; a Utc value comes back unchanged.
                return valueAsDateTime.ToUniversalTime();
            }
        }
    }
}
