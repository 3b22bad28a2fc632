/*
 * Formats the available AndCharge balance from a summary for display. By default it uses the
 * kilometre amount with the localized kilometre format. A parameter equal to "chf", in any case,
 * switches to the francs amount and its format. A null value gives an empty string; any other
 * value that is not a summary throws an ArgumentException.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class AndChargeStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (!(value is SummaryDTO dto))
            {
                throw new ArgumentException("Argument must be of type 'SummaryDTO'");
            }

            double? unitValue = dto.KmAvailable;
            var format = Views.Km_Format;

            if (string.Equals(parameter?.ToString(), "chf", StringComparison.CurrentCultureIgnoreCase))
            {
                unitValue = dto.ChfAvailable;
                format = Views.AndCharge_Chf_Format;
            }

            return string.Format(format, unitValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
