/*
 * True only for a value that is present and not zero, so null and 0 both give false. Negative
 * values give true, and so does NaN, because NaN never equals zero.
 */
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class NullityOrZeroToBooleanConverter : BaseConverterOneWay<double?, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = false;
        public override bool DefaultConvertBackReturnValue { get; set; } = false;

        public override bool ConvertFrom(double? value, CultureInfo culture)
        {
            if (value != null)
            {
                if (value == 0)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }
    }
}
