/*
 * Turns a bill status into a boolean for Xamarin.Forms bindings, true only when the status is
 * Paid; converting back is not supported.
 */
using Move.EvApp.Generated.Portal.V2;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters.Billing
{
    public class BillPaidToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is BillListDtoBillStatus))
            {
                return false;
            }
            var returnValue = value is BillListDtoBillStatus && (BillListDtoBillStatus)value == BillListDtoBillStatus.Paid;
            // A parameter whose text is exactly "Reverse" flips the result, so Open gives true;
            // values that are not a bill status already returned false above and are never
            // flipped.
            return (parameter?.ToString() ?? "") == "Reverse" ? !returnValue : returnValue;

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
