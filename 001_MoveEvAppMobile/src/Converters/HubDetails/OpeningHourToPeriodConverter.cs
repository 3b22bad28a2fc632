/*
 * Turns a per-day table of opening hours into the text for one weekday, which is picked by parsing
 * the binding parameter as an OpeningDay name. Each period becomes a "Begin-End" pair, and the
 * pairs are joined by spaces. A day missing from the table reads as closed.
 */
using Move.EvApp.Mobile.Models.OpeningHours;
using static Move.EvApp.Shared.Localization.Views;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters.HubDetails
{
    public class OpeningHourToPeriodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both checks must pass. If the parameter does not parse, or the value is of another
            // type, the result is null and the bound label shows nothing.
            if (Enum.TryParse(parameter.ToString(), out OpeningDay day) && value is Dictionary<OpeningDay, OpeningHour> openingHours)
            {
                if (openingHours.ContainsKey(day))
                {
                    return string.Join(" ", openingHours[day].Periods.Select(p => p.Begin + "-" + p.End));
                }
                return HubDetails_Closed;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
