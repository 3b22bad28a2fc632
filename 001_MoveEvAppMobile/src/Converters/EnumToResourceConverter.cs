/*
 * Turns an enum value into an image file name. It takes the resource key from the shared
 * GetResourceKey extension and appends ".png", lower-casing the key first when the binding
 * parameter is "tolowercase" in any casing. Non-enum values and null keys return null.
 */
using Move.EvApp.Shared.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class EnumToResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The comparison with true turns a null parameter into false.
            return GetResourcekey(value, parameter?.ToString().ToLower().Equals("tolowercase") == true);
        }

        public static string GetResourcekey(object value, bool toLowercase = false)
        {
            string key = null;
            var enumValue = value as Enum;

            if (enumValue != null)
            {
                key = enumValue.GetResourceKey();
            }

            if (key == null)
            {
                return null;
            }

            // Only the key is lower-cased, never the extension, so key "Hub" with lowercase gives
            // "hub.png".
            return toLowercase ? key.ToLower() + ".png" : key + ".png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
