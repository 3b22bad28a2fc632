/*
 * Holds one charging hub as plain data, typed by its kind of station, so that a list DTO and a
 * detail DTO can share the same hub fields. It has no logic of its own, and the IHubDto contract
 * sets which members it must expose.
 */
using System.Collections.Generic;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Plugs;

namespace Move.EvApp.Shared.DTOs.Hubs
{
    /// <summary>
    /// A charging location with its stations; the list and the detail hubs differ in their
    /// station type.
    /// </summary>
    public abstract class AbstractHubDto<TStationDto> : IHubDto<TStationDto> where TStationDto : IStationDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string OperatorName { get; set; }
        public GeoLocationDto Position { get; set; }
        public AvailabilityType Availability { get; set; }
        public AccessibilityType Accessibility { get; set; }
        public ChargingSpeed ChargingSpeed { get; set; }
        public double PowerSupplied { get; set; }
        public PaymentType PaymentType { get; set; }
        public DisplaySpeed DisplaySpeed { get; set; }
        /// <summary>
        /// Plug types as enum values, while Plugs below holds the full plug DTOs; nothing in this
        /// class keeps the two in step.
        /// </summary>
        public PlugType[] PlugsTypes { get; set; }
        public PlugDto[] Plugs { get; set; }
        public long? ChargingStationLocationId { get; set; }
        public long? ChargingStationId { get; set; }
        public ICollection<TStationDto> Stations { get; set; }
    }
}
