using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// True when a transaction could still be stopped: it has no stop time and its activation type
    /// is REMOTE, a session the app started.
    /// </summary>
    public class CanStopTransactionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // to check for reverse, you can pass values in when you are using the control
            if (parameter?.ToString() == "Reverse")
            {
                // reverse the result (ie: from false to true, or the reverse)
                return !CanStop(value);
            }

            return CanStop(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private bool CanStop(object value)
        {
            if (value is TransactionListDTO dto)
            {
                return !dto.DatetimeStop.HasValue && dto.ActivationType == TransactionListDTOActivationType.REMOTE;
            }

            return false;
        }
    }
}
