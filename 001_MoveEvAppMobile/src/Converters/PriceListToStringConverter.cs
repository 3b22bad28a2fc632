/*
 * Formats a list of prices as one line per priced entry, each cost to two decimals followed by its
 * unit, and falls back to "-" for null, empty or non-price input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class PriceListToStringConverter : IValueConverter
    {
        const string NoPrice = "-";
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return NoPrice;
            }

            if (value is IEnumerable<PriceDTO> prices)
            {
                if (!prices.Any())
                {
                    return NoPrice;
                }

                // Entries without a Cost are skipped, so a list whose entries all lack one gives
                // an empty string rather than NoPrice. A Cost of 0.5 with Unit "kWh" becomes "0.50
                // kWh", using the current culture's decimal separator.
                var priceItems = prices.Where(p => p.Cost != null)
                    .Select(p => $"{p.Cost:0.00} {p.Unit}")
                    .ToArray();
                
                return string.Join("\n", priceItems);
            }

            return NoPrice;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
