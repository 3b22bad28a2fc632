/*
 * True for any non-null value and false for null. Both base default values are set to false here
 * as well.
 */
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class NullityToBooleanConverter : BaseConverterOneWay<object, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = false;
        public override bool DefaultConvertBackReturnValue { get; set; } = false;

        public override bool ConvertFrom(object value, CultureInfo culture)
        {
            if (value == null)
                return false;
            else
                return true;
        }
    }
}
