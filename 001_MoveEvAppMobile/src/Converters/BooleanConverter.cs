using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Passes a boolean through, and tells whether any other value is set; the result is inverted
    /// when the parameter is "reverse" in any casing.
    /// </summary>
    public class BooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value counts as false, so reverse turns it into true.
            var state = value is bool v ? v : value != null;

            // to check for reverse, you can pass values in when you are using the control
            if (parameter != null && parameter.ToString().ToLower().Equals("reverse"))
            {
                // reverse the result (ie: from false to true, or the reverse)
                return !state;
            }

            return state;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
