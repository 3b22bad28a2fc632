using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// A hub as the search lists it.
    /// </summary>
    public class HubListDto : AbstractHubDto<StationListDto>
    {
    }
}
