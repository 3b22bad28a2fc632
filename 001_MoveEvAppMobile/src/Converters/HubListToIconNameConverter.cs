/*
 * Builds an image file name for a hub by appending ".png" to the name from the GetIconName
 * extension. A null name would give just ".png". Any value that is not a hub gives an empty
 * string.
 */
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Extensions;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class HubListToIconNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Prüfen ob ein Hub übergeben wurde
            if (value is IHubLightDto dto)
            {
                return dto.GetIconName() + ".png";
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
