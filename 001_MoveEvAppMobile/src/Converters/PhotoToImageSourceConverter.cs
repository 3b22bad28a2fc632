/*
 * Wraps image bytes in an ImageSource. DefaultConvertReturnValue is a file image of a plus icon.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class PhotoToImageSourceConverter : BaseConverterOneWay<byte[], ImageSource>
    {
        public override ImageSource DefaultConvertReturnValue { get; set; } = ImageSource.FromFile("circle_plus_solid.png");

        public override ImageSource ConvertFrom(byte[] value, CultureInfo culture)
        {
            try
            {
                // The factory delays creating the MemoryStream until the image is loaded, and each
                // load gets a fresh stream positioned at zero.
                return ImageSource.FromStream(() => new System.IO.MemoryStream(value));
            }
            catch (NullReferenceException nex)
            {
                return DefaultConvertReturnValue;
            }
        }
    }
}
