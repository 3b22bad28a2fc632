/*
 * Flattens stations into one PlugDto per plug type, each copying its station's availability and
 * connector id, so a station listing two plug types yields two entries.
 */
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Plugs;

namespace Move.EvApp.Shared.Extensions;

public static class PlugExtensions
{
    public static IEnumerable<PlugDto> GetPlugs<TStationDto>(this IEnumerable<TStationDto> stations)
        where TStationDto : IStationDetailDto =>
        stations.SelectMany(s => s.Plugs.Select(type => new PlugDto
        {
            Availability = s.Availability,
            PlugType = type,
            ChargingStationConnectorId = s.ChargingStationConnectorId
        }));
}
