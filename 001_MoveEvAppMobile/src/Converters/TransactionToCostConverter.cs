/*
 * Formats a transaction's cost as currency then amount to two decimals. When the transaction
 * carries a paid charge-km value, a localized note is appended.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;
using static Move.EvApp.Shared.Localization.Views;

namespace Move.EvApp.Mobile.Converters
{
    public class TransactionToCostConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TransactionListDTO transaction)
            {
                if (transaction.AndChargeKmPaid != null)
                {
                    var chargeKm = string.Format(AndCharge_Km_Price, transaction.AndChargeKmPaid);
                    // Currency "CHF" with amount 12.5 gives "CHF 12.50", followed by
                    // AndCharge_Km_Price filled with the charge-km value. Input that is not a
                    // transaction returns null.
                    return $"{transaction.Currency} {transaction.TransactionCostAmount:F2} {chargeKm}";
                }

                return $"{transaction.Currency} {transaction.TransactionCostAmount:F2}";
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
