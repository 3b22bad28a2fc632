/*
 * Maps a bill status to a Xamarin.Forms Color for display. Values that are not a bill status give
 * null instead of a colour, and converting back is not supported.
 */
using Move.EvApp.Generated.Portal.V2;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters.Billing
{
    public class BillStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is BillListDtoBillStatus))
            {
                return null;
            }

            // Paid, Errored and Open get fixed hex colours, while Canceled and any other status,
            // such as Sent or PartiallyPaid, fall through to gray.
            Color color =  value is BillListDtoBillStatus ? (BillListDtoBillStatus)value switch
            {
                BillListDtoBillStatus.Paid => Color.FromHex("#5cb85c"),
                BillListDtoBillStatus.Canceled => Color.Gray,
                BillListDtoBillStatus.Errored => Color.FromHex("#d9534f"),
                BillListDtoBillStatus.Open => Color.FromHex("#5bc0de"),
                _ => Color.Gray
            } : Color.Gray;

            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
