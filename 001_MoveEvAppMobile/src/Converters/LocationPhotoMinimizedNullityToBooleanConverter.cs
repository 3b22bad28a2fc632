using Move.EvApp.Mobile.Models.DTOs;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// True when the photo DTO is present; templates use it to choose between the add-photo icon
    /// and the image.
    /// </summary>
    public class LocationPhotoMinimizedNullityToBooleanConverter : BaseConverterOneWay<LocationPhotoMinimizedDto, bool>
    {
        public override bool DefaultConvertReturnValue { get; set; } = false;
        public override bool DefaultConvertBackReturnValue { get; set; } = false;

        public override bool ConvertFrom(LocationPhotoMinimizedDto value, CultureInfo culture)
        {
            if (value == null)
                return false;
            else
                return true;
        }
    }
}
