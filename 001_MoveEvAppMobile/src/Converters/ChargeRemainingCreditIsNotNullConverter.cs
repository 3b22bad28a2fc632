/*
 * Tells whether the first credit in a list has a remaining amount with VAT above zero. An empty
 * list gives false, and so does a missing amount, because a lifted comparison with null is false.
 * A value that is not a credit list gives null rather than false.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ChargeRemainingCreditIsNotNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is List<CreditDTO> credits)
            {
                return credits.Count > 0 && credits[0].RemainingCreditWithVAT > 0;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
