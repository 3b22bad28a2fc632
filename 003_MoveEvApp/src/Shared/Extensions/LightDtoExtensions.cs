/*
 * Projects any hub DTO, whatever its station type, into two lighter shapes: a list entry carrying
 * the hub's summary fields and plug data, and a status entry holding only identity, position and
 * availability.
 */
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Plugs;

namespace Move.EvApp.Shared.Extensions;

public static class LightDtoExtensions
{
    public static HubListLightDto ToLightDto<TStationListDto>(this IHubDto<TStationListDto> hubDto)
        where TStationListDto : IStationDto => new()
    {
        Id = hubDto.Id,
        Name = hubDto.Name,
        Address = hubDto.Address,
        Availability = hubDto.Availability,
        DisplaySpeed = hubDto.DisplaySpeed,
        PaymentType = hubDto.PaymentType,
        Position = hubDto.Position,
        PowerSupplied = hubDto.PowerSupplied,
        PlugsTypes = hubDto.PlugsTypes,
        Plugs = hubDto.Plugs
    };

    /// <summary>
    /// Only the fields needed to place a hub on a map and show whether it is available are kept.
    /// </summary>
    public static HubStatusLightDto ToLightStatus<TStationListDto>(this IHubDto<TStationListDto> hubDto)
        where TStationListDto : IStationDto => new()
    {
        Id = hubDto.Id,
        Position = hubDto.Position,
        Availability = hubDto.Availability
    };
}
