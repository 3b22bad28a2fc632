using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// The opposite of a boolean; any other value counts as false.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool state && state);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool state && state);
    }
}
