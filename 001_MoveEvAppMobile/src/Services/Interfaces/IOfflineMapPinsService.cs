/*
 * Extends the map pins contract with one operation that stores a zone together with its input.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Shared.DTOs.Map;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    public interface IOfflineMapPinsService : IMapPinsService
    {
        Task SaveZoneAsync(MapZoneInputDto inputDto, MapZoneDto zoneDto);
    }
}
