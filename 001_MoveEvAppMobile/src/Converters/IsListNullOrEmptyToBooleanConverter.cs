using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// True when the list is null or has no items.
    /// </summary>
    public class IsListNullOrEmptyToBooleanConverter : BaseConverterOneWay<IEnumerable<object>, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = true;

        public override bool ConvertFrom(IEnumerable<object> value, CultureInfo culture)
        {
            return value == null || value.Count() == 0;
        }
    }
}
