/*
 * Narrows the collection state model to hub DTOs without adding any members.
 */
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class HubsStateModel<THubListDto> : ResourcesStateModel<THubListDto>
        where THubListDto : IHubLightDto
    {
        
    }
}
