/*
 * Turns a bill status into a boolean for Xamarin.Forms bindings, true for every status except
 * Errored; converting back is not supported.
 */
using Move.EvApp.Generated.Portal.V2;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters.Billing
{
    public class BillStatusToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is BillListDtoBillStatus))
            {
                return false;
            }
            var returnValue = value is BillListDtoBillStatus && (BillListDtoBillStatus)value != BillListDtoBillStatus.Errored;
            // With the exact parameter text "Reverse" the result flips, so Errored yields true; a
            // null parameter compares as an empty string and leaves the result unchanged.
            return (parameter?.ToString() ?? "") == "Reverse" ? !returnValue : returnValue;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
