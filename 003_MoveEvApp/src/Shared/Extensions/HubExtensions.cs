/*
 * Derives values a map shows for a hub from its DTOs: a string key, a pin icon name, a combined
 * availability across stations, a MOVE flag and a parking check. GetIconName folds two
 * availability states into others, so only three availability names appear in icons.
 * GetHubAvailability reduces many stations' states to one. HasParking tests facility types against
 * the fixed ParkingChargingFacilities set.
 */
namespace Move.EvApp.Shared.Extensions
{
    using DTOs.Enums;
    using DTOs.Interfaces;
    using System.Collections.Generic;
    using System.Linq;

    public static class HubExtensions
    {
        /// <summary>
        /// Only HasParking reads this set of lower-power facility types.
        /// </summary>
        private static readonly ChargingFacilityType[] ParkingChargingFacilities = new[]
        {
            ChargingFacilityType.Phase100le10A,
            ChargingFacilityType.Phase100le16A,
            ChargingFacilityType.Phase200le10A,
            ChargingFacilityType.Phase200le16A,
            ChargingFacilityType.Phase380le16A
        };

        public static string GetIdentifier(this IHubLightDto hub)
        {
            return GetIdentifier(hub.Id, hub.Position);
        }

        public static string GetIdentifier(string id, ILocationDto position)
        {
            // No separator and the current culture are used. Id "7" with latitude 1.5 and
            // longitude 2 gives "71.52", and some cultures print a comma instead of the point.
            return string.Format("{0}{1}{2}", id, position.Latitude, position.Longitude);
        }

        public static string GetIconName(this IHubLightDto hub)
        {
            return GetIconName(hub.Availability, hub.PaymentType, hub.DisplaySpeed);
        }

        /// <summary>
        /// PartiallyAvailable uses the Available pin and Unknown uses the OutOfService pin, so
        /// no other icon names are needed. An example result is "Pin_Move_Available_Fast".
        /// </summary>
        public static string GetIconName(AvailabilityType availability, PaymentType paymentType, DisplaySpeed displaySpeed)
        {

            // Only PaymentType.MOVE maps to "Move". Every other payment type maps to "Misc".
            var paymentMode = paymentType == PaymentType.MOVE ? "Move" : "Misc";
            if (availability == AvailabilityType.PartiallyAvailable)
                availability = AvailabilityType.Available;

            if (availability == AvailabilityType.Unknown)
                availability = AvailabilityType.OutOfService;

            return string.Format("Pin_{0}_{1}_{2}", paymentMode, availability, displaySpeed);
        }

        public static AvailabilityType GetHubAvailability<TStationDto>(this IEnumerable<TStationDto> stations)
            where TStationDto : IStationDetailDto
        {
            var availabilities = stations.Select(s => s.Availability).Distinct().ToArray();
            // With no stations the result is default(AvailabilityType). When all stations share
            // one state, that state is returned.
            if (availabilities.Length <= 1)
                return availabilities.FirstOrDefault();

            // Unknown and OutOfService are set aside so that working states decide the result.
            var outOfCommission = availabilities
                .Where(a => a == AvailabilityType.Unknown || a == AvailabilityType.OutOfService)
                .ToArray();

            var others = availabilities.Except(outOfCommission).ToArray();
            // Example: {Available, Occupied, OutOfService} leaves {Available, Occupied}, which
            // gives PartiallyAvailable.
            if (others.Length > 1 && others.Contains(AvailabilityType.Available))
                return AvailabilityType.PartiallyAvailable;

            // Example: {Occupied, Unknown} gives Occupied.
            if (others.Length == 1 && others[0] == AvailabilityType.Occupied)
                return AvailabilityType.Occupied;

            // Any other remaining mix, such as {Available, OutOfService}, gives
            // PartiallyAvailable.
            if (others.Any())
                return AvailabilityType.PartiallyAvailable;

            // Here only Unknown and OutOfService remain, both present. The one with the larger
            // integer value wins.
            return outOfCommission.GetBiggest();
        }

        public static bool IsMove(this IHubLightDto hub)
        {
            return hub.PaymentType == PaymentType.MOVE;
        }

        public static bool HasParking(this IEnumerable<ChargingFacilityType> chargingFacilityTypes)
        {
            // A null list counts as no parking.
            if (chargingFacilityTypes == null)
                return false;

            return chargingFacilityTypes.Any(cf => ParkingChargingFacilities.Contains(cf));
        }
    }
}
