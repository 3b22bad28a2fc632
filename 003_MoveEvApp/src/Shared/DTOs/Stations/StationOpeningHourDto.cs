/*
 * Groups the days a station opens with the time periods that apply on those days.
 */
using Move.EvApp.Shared.DTOs.Enums;
using System.Collections.Generic;

namespace Move.EvApp.Shared.DTOs.Stations
{
    public class StationOpeningHourDto
    {
        public OpenOnType OpenDays { get; set; }

        public IReadOnlyCollection<StationPeriodDto> Periods { get; set; }
    }
}
