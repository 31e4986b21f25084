/*
 * Binding converter that negates a bool in both directions, so a two-way binding stays symmetric.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Converters
{
    public class InverseBooleanConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a null or non-bool value.
            return !(bool) value;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
