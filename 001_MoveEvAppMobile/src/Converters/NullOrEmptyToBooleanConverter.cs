using System.Globalization;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Whether a text is set: not null and not empty.
    /// </summary>
    public class NullOrEmptyToBooleanConverter : BaseConverterOneWay<object, bool>
    {
        public override bool ConvertFrom(object value, CultureInfo culture) => !string.IsNullOrEmpty(value?.ToString());
    }
}
