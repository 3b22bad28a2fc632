/*
 * Wraps a single hub DTO with a status. Message is always null, whether or not State is set.
 */
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class HubStateModel<THubDto> : IResourceStateModel<THubDto> where THubDto : IHubLightDto
    {
        public ResourceStateModelStatus Status { get; set; }

        public THubDto State { get; set; }
        public string Message => null;
    }
}
