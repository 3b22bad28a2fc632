/*
 * True only when a transaction detail's charge credit payment status is OnlinePaymentSuccessful.
 * Any other status, including null, and any value that is not a transaction detail give false. The
 * status is compared with the enum defined for the list DTO.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class FullyPaidChargeCreditToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is TransactionDetailDTO transaction))
            {
                return false;
            }

            return transaction.ChargeCreditPaymentStatus == TransactionListDTOTransactionChargeCreditPaymentStatus.OnlinePaymentSuccessful;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
