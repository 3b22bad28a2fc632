/*
 * Inverts a boolean in both directions, so a two-way binding stays consistent. Any non-boolean
 * value, including null, becomes false in either direction instead of being inverted.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class BooleanToggleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Toggle(value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Toggle(value);
        }

        private bool Toggle(object value)
        {
            if (value is bool boolean)
            {
                return !boolean;
            }
            return false;
        }

    }
}
