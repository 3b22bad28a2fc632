/*
 * Wraps a single station DTO, or a subtype of it, with a status. Message is always null, unlike in
 * the generic resource model.
 */
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.StateModel
{
    public class StationStateModel<TStationDto> : IResourceStateModel<TStationDto> where TStationDto : StationDto
    {
        public ResourceStateModelStatus Status { get; set; }

        public TStationDto State { get; set; }
        public string Message => null;
    }
}
