using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// A one-way converter from TFrom to TTo: a number is taken as TFrom, a value of another type
    /// converts to DefaultConvertReturnValue, and converting back gives DefaultConvertBackReturnValue. A
    /// boolean result is inverted when the parameter is "reverse" in any casing.
    /// </summary>
    public abstract class BaseConverterOneWay<TFrom, TTo> : IValueConverter
    {
        public virtual TTo DefaultConvertReturnValue { get; set; }

        public virtual TTo DefaultConvertBackReturnValue { get; set; }

        public abstract TTo ConvertFrom(TFrom value, CultureInfo culture);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = TryCast(value, out var from) ? ConvertFrom(from, culture) : DefaultConvertReturnValue;
            return result is bool state && string.Equals(parameter?.ToString(), "reverse", StringComparison.OrdinalIgnoreCase) ? !state : result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            DefaultConvertBackReturnValue;

        /// <summary>
        /// A number of another type, such as a long for a double converter, is taken as TFrom.
        /// </summary>
        private static bool TryCast(object value, out TFrom from)
        {
            var number = Nullable.GetUnderlyingType(typeof(TFrom)) ?? typeof(TFrom);
            if (value is not TFrom && value is IConvertible && value is not string && (number.IsPrimitive || number == typeof(decimal)))
            {
                value = System.Convert.ChangeType(value, number, CultureInfo.InvariantCulture);
            }

            from = value is TFrom cast ? cast : default;
            return value is TFrom;
        }
    }
}
