using System.Globalization;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Whether a number passes the test the parameter names: "More0", above zero.
    /// </summary>
    public class IntToBooleanConverter : BaseConverterOneWay<int, bool>
    {
        public override bool ConvertFrom(int value, CultureInfo culture) => value > 0;
    }
}
