/*
 * Read-mostly view of a hub for lists and maps, covering identity, position, availability,
 * payment, speed and plugs. PowerSupplied is the one property that also has a setter.
 */
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Plugs;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface IHubLightDto
    {
        string Id { get; }
        string Name { get; }
        string Address { get; }
        GeoLocationDto Position { get; }
        AvailabilityType Availability { get; }
        double PowerSupplied { get; set; }
        PaymentType PaymentType { get; }
        DisplaySpeed DisplaySpeed { get; }
        PlugType[] PlugsTypes { get; }
        PlugDto[] Plugs { get; }
        /// <summary>
        /// Both identifiers are nullable, so a hub may lack a location or station id.
        /// </summary>
        long? ChargingStationLocationId { get; }
        long? ChargingStationId { get; }
    }
}
