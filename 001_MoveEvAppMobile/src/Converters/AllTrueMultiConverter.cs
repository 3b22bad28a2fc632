/*
 * Combines several bound values into one boolean that is true only when every value is a boxed
 * true. An empty array therefore gives true, while a null array, or a target type that cannot take
 * a Boolean, gives false.
 */
using System;
using System.Linq;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class AllTrueMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || !targetType.IsAssignableFrom(typeof(Boolean)))
            {
                return false;
            }

            foreach (var value in values)
            {
                // Any non-boolean value, including null, counts as false, so one unset binding
                // makes the whole result false.
                if (!(value is Boolean booleanValue))
                {
                    return false;
                }

                if (!booleanValue)
                {
                    return false;
                }
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if (!(value is Boolean booleanValue) || targetTypes.Any(t => !t.IsAssignableFrom(typeof(Boolean))))
            {
                return null;
            }

            // Converting back sends true to every source only when the value is true. False, a
            // non-boolean value or an unsuitable target type returns null.
            return booleanValue ? targetTypes.Select(x => (object)true).ToArray() : null;
        }
    }
}
