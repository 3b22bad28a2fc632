/*
 * Reports whether a bound address has a city or a postal code, and the parameter "Reverse" inverts
 * the answer. A null value gives false even when reversed.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class AddressLocationToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }

            var isReverse = parameter?.ToString() == "Reverse";

            if (isReverse)
            {
                return !Evaluate(value);
            }

            return Evaluate(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();

        /// <summary>
        /// Members are looked up at runtime through dynamic, so any bound type with City and
        /// PostalCode properties is accepted.
        /// </summary>
        private bool Evaluate(dynamic address) =>
            (address.City != null) || (address.PostalCode != null);
    }
}
