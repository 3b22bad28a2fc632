/*
 * Carries one station's data for list results as settable properties with no logic. It implements
 * the detail contract IStationDetailDto, so code that takes that interface also accepts these list
 * DTOs.
 */
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Shared.DTOs.Stations
{
    /// <summary>
    /// Base of the station list DTOs: the station contract that the hub searches carry.
    /// </summary>
    public abstract class AbstractStationListDto : IStationDetailDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public double PowerSupplied { get; set; }
        public long? ChargingStationLocationId { get; set; }
        public long? ChargingStationId { get; set; }
        public long? ChargingStationConnectorId { get; set; }
        public AvailabilityType Availability { get; set; }
        public AccessibilityType Accessibility { get; set; }
        public ChargingSpeed ChargingSpeed { get; set; }
        public ChargingFacilityType[] ChargingFacilities { get; set; }
        public bool HasParking { get; set; }
        public PlugType[] Plugs { get; set; }
        public StationOpeningHourDto[] OpeningHours { get; set; }
        public PaymentType PaymentType { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can be left unset, unlike HasParking, which is
        /// always true or false.
        /// </summary>
        public bool? OpenTwentyfourSeven { get; set; }
        public string ResellerPublicName { get; set; }
    }
}
