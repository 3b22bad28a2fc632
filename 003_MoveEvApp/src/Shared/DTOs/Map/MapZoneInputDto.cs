/*
 * Adds a clustering level to the station filters. Create copies an existing filter through Clone
 * and then sets Level.
 */
using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Shared.DTOs.Map
{
    public class MapZoneInputDto : StationFilteringDto
    {
        public int Level { get; set; }

        public static MapZoneInputDto Create(StationFilteringDto filteringDto, int level)
        {
            var model = StationFilteringDto.Clone<MapZoneInputDto>(filteringDto);
            model.Level = level;
            return model;
        }
    }
}
