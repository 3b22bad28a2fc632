using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Shared.DTOs.Stations
{
    /// <summary>
    /// Full station contract, implementing both the detail and the list station interfaces.
    /// </summary>
    public class StationDto : IStationDetailDto, IStationDto
    {
        /// <summary>
        /// Station identifier
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Maximum power supplied by a charging point for one plug
        /// Decimal for the sum of each unit (e.g.: charging point with 3 * 22kW + 1 * 150kW = 216.0)
        /// </summary>
        public double PowerSupplied { get; set; }

        public long? ChargingStationLocationId { get; set; }

        public long? ChargingStationId { get; set; }

        public long? ChargingStationConnectorId { get; set; }

        /// <summary>
        /// Station name
        /// </summary>
        public string Name { get; set; }

        public AvailabilityType Availability { get; set; }

        public AccessibilityType Accessibility { get; set; }

        public ChargingSpeed ChargingSpeed { get; set; }

        public ChargingFacilityType[] ChargingFacilities { get; set; }

        /// <summary>
        /// <c>true</c> if the charging location has parking
        /// </summary>
        public bool HasParking { get; set; }

        public PlugType[] Plugs { get; set; }

        public StationOpeningHourDto[] OpeningHours { get; set; }

        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Derived for display only and never stored. A Slow station with parking shows as
        /// VerySlow. Unmapped values, including None, fall back to Medium.
        /// </summary>
        public DisplaySpeed DisplaySpeed
        {
            get
            {
                switch (ChargingSpeed)
                {
                    case ChargingSpeed.VerySlow:
                        return DisplaySpeed.VerySlow;
                    case ChargingSpeed.Slow:
                        // Example: Slow with HasParking true gives VerySlow, and Slow without
                        // parking gives Slow.
                        return HasParking ? DisplaySpeed.VerySlow : DisplaySpeed.Slow;
                    case ChargingSpeed.Medium:
                        return DisplaySpeed.Medium;
                    case ChargingSpeed.Fast:
                        return DisplaySpeed.Fast;
                    default:
                        return DisplaySpeed.Medium;
                }
            }
        }

        /// <summary>
        ///  The charging location is always open
        /// </summary>
        public bool? OpenTwentyfourSeven { get; set; }

        public string ResellerPublicName { get; set; }
    }
}
