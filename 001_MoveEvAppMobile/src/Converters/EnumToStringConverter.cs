/*
 * Shows an enum through its GetLocalizedDescription extension and any other value through
 * ToString. Null stays null because of the conditional access.
 */
using Move.EvApp.Shared.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class EnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum enumValue ? enumValue.GetLocalizedDescription() : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
