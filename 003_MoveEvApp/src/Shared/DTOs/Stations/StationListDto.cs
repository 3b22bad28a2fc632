/*
 * A concrete station list DTO that adds nothing to AbstractStationListDto.
 */
namespace Move.EvApp.Shared.DTOs.Stations
{
    public class StationListDto : AbstractStationListDto
    {
    }
}
