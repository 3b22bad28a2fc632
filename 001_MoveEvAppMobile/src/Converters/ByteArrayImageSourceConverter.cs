/*
 * Wraps a byte array as an image source. Each time the factory runs it opens a new memory stream
 * over the same array. Any value that is not a byte array gives null.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ByteArrayImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is byte[] byteArray ? ImageSource.FromStream(() => new MemoryStream(byteArray)) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
