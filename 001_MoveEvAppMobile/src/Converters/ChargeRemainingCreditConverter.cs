/*
 * Shows the remaining charge credit including VAT, formatted by the ToPriceFormat helper. Only the
 * first credit in the list is read. An empty list passes null to the helper, and a value that is
 * not a credit list binds to null.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ChargeRemainingCreditConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is List<CreditDTO> credits)
            {
                double? remainingAmount = credits.Count > 0 ? credits[0].RemainingCreditWithVAT : null;

                return remainingAmount.ToPriceFormat();
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
