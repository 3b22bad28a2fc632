/*
 * Builds a comma-separated list of the distinct plug types found across a collection of stations,
 * accepting either StationDto or StationListDto items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Stations;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class StationsToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts empty so that null or any other input type falls through and yields an empty
            // string rather than failing.
            var stationPlugTypes = new PlugType[0];
            switch (value)
            {
                case IEnumerable<StationDto> stationDtos:
                    stationPlugTypes = stationDtos.SelectMany(dto => dto.Plugs).ToArray();
                    break;
                case IEnumerable<StationListDto> stationListDtos:
                    stationPlugTypes = stationListDtos.SelectMany(dto => dto.Plugs).ToArray();
                    break;
            }

            // Duplicates are removed first, so a plug shared by two stations appears once. Sorting
            // is done on the string names, so the order is alphabetical rather than by enum value.
            return string.Join(", ",
                stationPlugTypes.Distinct()
                    .Select(plugType => plugType.ToString())
                    .OrderBy(e => e));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
