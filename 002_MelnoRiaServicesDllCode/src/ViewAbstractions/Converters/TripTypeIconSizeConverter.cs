/*
 * Maps a bool to an icon size from the application resources: true picks "RoundTripIconSize" and
 * false picks "OneWayIconSize".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Converters
{
    public class TripTypeIconSizeConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both keys must exist and hold ints; a missing key, another type or a null value
            // throws.
            return (bool)value ? (int)Xamarin.Forms.Application.Current.Resources["RoundTripIconSize"] : (int)Xamarin.Forms.Application.Current.Resources["OneWayIconSize"];

        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back passes the value through unchanged.
            return value;
        }
    }
}
