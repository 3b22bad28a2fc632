/*
 * Renders a price value as text. An amount object shows its unit before the amount, and any other
 * non-null value is treated as a nullable double and formatted by PriceHelper.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    // Format like customer portal: 1 (Currency) 1.00 / 2.20 (Amount null/not null)
    public class PriceToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return PriceHelper.NoPrice;
            }

            switch (value)
            {
                case AmountDTObigdecimal amountDtoBigDecimal:
                    // Unit "EUR" with Amount 2.2 gives "EUR 2.20". A null Amount keeps the unit
                    // and shows "-" in place of the number.
                    return amountDtoBigDecimal.Amount != null
                        ? $"{amountDtoBigDecimal.Unit} {amountDtoBigDecimal.Amount:0.00}"
                        : $"{amountDtoBigDecimal.Unit} -";
                default:
                    // Unboxing only succeeds for a boxed double; any other type throws
                    // InvalidCastException here.
                    return PriceHelper.ToPriceFormat((double?)value);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
