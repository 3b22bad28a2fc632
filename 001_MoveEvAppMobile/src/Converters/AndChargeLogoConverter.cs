/*
 * Chooses the AndCharge logo image name for a transaction list entry. A paid kilometre amount is
 * checked first and gives the coloured logo, even if the entry is also payable. Failing that, a
 * payable flag set to true gives the black-and-white logo. Every other case, including a value
 * that is not a transaction list entry, gives an empty string.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class AndChargeLogoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Prüfen ob eine Transaction mit einem AndCharge ÜPL übergeben wurde
            if (value is TransactionListDTO dto)
            {
                // AndCharge ÜPL
                if (dto.AndChargeKmPaid != null)
                {
                    return "AndCharge_Logo";
                }
                // AndCharge ÜPL, welcher auf billing Status warten muss
                else if (dto.AndChargePayable != null && dto.AndChargePayable.Value == true)
                {
                    return "AndCharge_Logo_B_And_W";
                }
                else
                {
                    return "";
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
