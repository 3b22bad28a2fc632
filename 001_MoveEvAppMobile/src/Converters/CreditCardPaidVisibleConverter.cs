/*
 * True whenever a transaction list entry has any driver bill status at all. A status that
 * CreditCardPaidIconConverter maps to an empty icon name still counts as visible. Non-entries give
 * false.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class CreditCardPaidVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is TransactionListDTO dto))
            {
                return false;
            }

            return dto.DriverBillStatus.HasValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
