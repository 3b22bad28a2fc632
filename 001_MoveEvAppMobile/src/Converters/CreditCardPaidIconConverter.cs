/*
 * Picks a payment icon name for a transaction list entry from the driver's bill status.
 * ERROR_AT_PAYMENT gives "payment_error" and PAYMENT_SUCCESSFUL gives "payment_success". Every
 * other status, a missing status, or a value that is not a transaction list entry gives an empty
 * string.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class CreditCardPaidIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is TransactionListDTO dto))
            {
                return string.Empty;
            }

            switch (dto.DriverBillStatus)
            {
                case BillListDtoBillStatus.ERROR_AT_PAYMENT:
                    return "payment_error";
                case BillListDtoBillStatus.PAYMENT_SUCCESSFUL:
                    return "payment_success";
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
