/*
 * Formats a DateTime or DateTimeOffset in local time. The converter parameter is the format string
 * when given; otherwise the localized default, read once into a static field, is used. Other
 * values give null. The binding culture is not passed on, so the current culture decides names and
 * separators.
 */
using System;
using System.Globalization;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class DateTimeToStringConverter : IValueConverter
    {
        private static readonly string DateTimeFormat = Views.Datetime_Format;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string format = parameter?.ToString() ?? DateTimeFormat;

            if (value is DateTime dateTime)
            {
                // ToLocalTime leaves a DateTime of Local kind unchanged and treats an Unspecified
                // kind as UTC.
                return dateTime.ToLocalTime().ToString(format);
            }

            if (value is DateTimeOffset dateTimeOffset)
            {
                return dateTimeOffset.ToLocalTime().ToString(format);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
