/*
 * Station contract covering availability, access, speed, facilities, opening hours, plug kinds,
 * power and nullable backend identifiers.
 */
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Interfaces
{
    public interface IStationDto
    {
        string Id { get; set; }

        /// <summary>
        /// With AllowEmptyStrings set, Required rejects only a null Name, so an empty string passes
        /// validation.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Errors), ErrorMessageResourceName = nameof(Errors.Validation_Required), AllowEmptyStrings = true), DataType(DataType.Text)]
        string Name { get; set; }
        AvailabilityType Availability { get; set; }
        AccessibilityType Accessibility { get; set; }
        ChargingSpeed ChargingSpeed { get; set; }
        ChargingFacilityType[] ChargingFacilities { get; set; }
        StationOpeningHourDto[] OpeningHours { get; set; }
        /// <summary>
        /// Holds only plug kinds, whereas hubs also expose PlugDto entries through their own Plugs.
        /// </summary>
        PlugType[] Plugs { get; set; }

        double PowerSupplied { get; set; }

        long? ChargingStationLocationId { get; set; }
        long? ChargingStationId { get; set; }
        long? ChargingStationConnectorId { get; set; }

        /// <summary>
        /// Nullable, so null leaves round-the-clock opening unknown rather than false.
        /// </summary>
        bool? OpenTwentyfourSeven { get; set; }

        string ResellerPublicName { get; set; }
    }
}
