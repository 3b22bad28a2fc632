using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// True when the list has items, as the views that bind it expect: they show a list with it, and
    /// its empty state with the parameter Reverse.
    /// </summary>
    public class IsListNullOrEmptyToBooleanConverter : BaseConverterOneWay<IEnumerable<object>, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = true;

        public override bool ConvertFrom(IEnumerable<object> value, CultureInfo culture)
        {
            return value != null && value.Any();
        }
    }
}
