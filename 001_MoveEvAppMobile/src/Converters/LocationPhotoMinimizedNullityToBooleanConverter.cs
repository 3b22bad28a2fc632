/*
 * True only when the wrapper exists and holds a LocationPhotoMinimized. A null wrapper, or a
 * wrapper built around null, gives false; the hub details view model puts exactly such a null
 * wrapper first in its photo list.
 */
using Move.EvApp.Mobile.Models;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class LocationPhotoMinimizedNullityToBooleanConverter : BaseConverterOneWay<LocationPhotoMinimizedWrapper, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = false;
        public override bool DefaultConvertBackReturnValue { get; set; } = false;

        public override bool ConvertFrom(LocationPhotoMinimizedWrapper value, CultureInfo culture)
        {
            if (value?.LocationPhotoMinimized == null)
                return false;
            else
                return true;
        }
    }
}
