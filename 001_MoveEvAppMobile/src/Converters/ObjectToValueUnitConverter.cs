using System;
using System.Globalization;
using Move.EvApp.Mobile.Helpers;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// A value in the format that the parameter gives, such as "{0} kW"; no value gives "-".
    /// </summary>
    public class ObjectToValueUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null ? PriceHelper.NoPrice : string.Format(parameter?.ToString() ?? "{0}", value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
