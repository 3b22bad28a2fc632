using System;
using System.Globalization;
using Move.EvApp.Shared.DTOs.Enums;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Colours a station by availability: green available, red occupied or out of service, gray
    /// unknown.
    /// </summary>
    public class AvailabilityToColorConverter : IValueConverter
    {
        private Color Gray = new Color(0.259, 0.255, 0.255);
        private Color Red = new Color(0.851, 0, 0.067);
        private Color Green = new Color(0.212, 0.68, 0.157);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Prüfen ob ein Enum übergeben wurde
            if (value is AvailabilityType type)
            {
                // return farbe je nach typ
                switch (type)
                {
                    case AvailabilityType.Available:
                        return Green;
                    case AvailabilityType.Occupied:
                    case AvailabilityType.OutOfService:
                        return Red;
                    case AvailabilityType.Unknown:
                        return Gray;
                }
            }

            // Values outside the handled cases, and non-enum values, fall back to white.
            return Xamarin.Forms.Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
