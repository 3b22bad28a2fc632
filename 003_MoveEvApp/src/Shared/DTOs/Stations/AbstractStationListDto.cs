namespace Move.EvApp.Shared.DTOs.Stations
{
    /// <summary>
    /// Base of the station list DTOs: the station contract that the hub searches carry.
    /// </summary>
    public abstract class AbstractStationListDto : StationDto
    {
    }
}
