/*
 * Binding converter that turns an int into a bool: 1 or more gives true, while zero, negatives,
 * null or any non-int value give false.
 */
using Xamarin.Forms;
using System;
namespace MelnoRia.Services.DllCode.ViewAbstractions.Converters
{
    public class IntToBooleanConvert : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int && (int)value >= 1)
                return true;
            return false;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back always yields 0, whatever the incoming value.
            return 0;
        }
    }
}
