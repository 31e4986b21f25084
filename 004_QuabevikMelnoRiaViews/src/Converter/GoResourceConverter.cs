/*
 * A one-way converter that ignores the bound value and looks up the string parameter in the
 * IResources service; a missing service or entry falls back to the key itself, and a non-string
 * parameter gives null.
 */
using System;
using System.Globalization;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Converter
{
    /// <summary>
    /// Gives the app text whose resource key is the converter parameter.
    /// </summary>
    public class GoResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return parameter is string key ? DependencyService.Get<IResources>()?.GetString(key) ?? key : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
