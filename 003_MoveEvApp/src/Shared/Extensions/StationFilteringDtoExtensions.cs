/*
 * Narrows a collection of hubs to the stations that match a StationFilteringDto and reduces each
 * remaining hub to a HubListLightDto. Each hub is wrapped in a FilteredData holding
 * FilteredStation views. Plug and charging facility criteria shrink each station's own lists,
 * while payment, accessibility, speed and availability criteria drop whole stations. The pipeline
 * is built from deferred LINQ queries, so nothing runs until the caller enumerates the result, and
 * each enumeration runs the whole chain again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Stations;

namespace Move.EvApp.Shared.Extensions
{
    /// <summary>
    /// Provides to filter HubListDto collection by station filter.
    /// </summary>
    public static class StationFilteringDtoExtensions
    {
        /// <summary>
        /// All charging facility enumeration values.
        /// </summary>
        public static readonly ChargingFacilityType[] ChargingFacilities = ChargingFacilityTypeExtensions.GetAvailableChargingFacilityTypes();

        /// <summary>
        /// All payment type enumeration values.
        /// </summary>
        public static readonly PaymentType[] PaymentTypes = EnumExtensions.GetValues<PaymentType>();

        /// <summary>
        /// All plug types enumeration value.
        /// </summary>
        public static readonly PlugType[] PlugTypes = PlugTypeExtensions.GetAvailablePlugTypes();

        /// <summary>
        /// All accessibility types enumeration value.
        /// </summary>
        public static readonly AccessibilityType[] AccessibilityTypes = EnumExtensions.GetValues<AccessibilityType>();

        /// <summary>
        /// All charging speeds enumeration value.
        /// </summary>
        public static readonly ChargingSpeed[] ChargingSpeeds = EnumExtensions.GetValues<ChargingSpeed>();

        /// <summary>
        /// All availability types enumeration value.
        /// </summary>
        public static readonly AvailabilityType[] AvailabilityTypes = EnumExtensions.GetValues<AvailabilityType>();

        /// <summary>
        /// Filter collection by match the filter rules.
        /// </summary>
        /// <param name="items">collection of <see cref="HubListDto"/>.</param>
        /// <param name="filter">the filter rules to match.</param>
        /// <returns>Filtered <see cref="HubListDto"/> collection.</returns>
        public static IEnumerable<HubListLightDto> Filter(this IEnumerable<HubListDto> items, StationFilteringDto filter)
        {
            // prepare data
            var result = items.Select(i => new FilteredData(i));

            // filter
            if (filter.ChargingFacilities.Length != ChargingFacilities.Length)
            {
                // A criterion whose array length equals the count of all enum values counts as
                // "everything selected" and is skipped. Here stations are kept, but their facility
                // list is cut to the selected ones. A station left with no facilities is removed
                // only in the final projection.
                result = result.Select(r => new FilteredData(r.HubListDto, r.Stations.Select(s => FilteredStation.Intersect(s, filter.ChargingFacilities))));
            }

            // Payment type is a single value per station, so non-matching stations are dropped
            // outright through the private Filter helper rather than intersected.
            if (filter.PaymentTypes.Length != PaymentTypes.Length)
            {
                result = result.Filter(new HashSet<PaymentType>(filter.PaymentTypes), s => s.PaymentType);
            }

            // Works like the facility step but on plugs. For example, a station with plugs [A, B]
            // and a filter of [B] keeps [B]. With a filter of [C] it keeps an empty list and is
            // dropped later.
            if (filter.Plugs.Length != PlugTypes.Length)
            {
                result = result.Select(r => new FilteredData(r.HubListDto, r.Stations.Select(s => FilteredStation.Intersect(s, filter.Plugs))));
            }

            // Accessibility, charging speed and availability below each drop every station whose
            // single value is not in the selected set.
            if (filter.Accessibilities.Length != AccessibilityTypes.Length)
            {
                result = result.Filter(new HashSet<AccessibilityType>(filter.Accessibilities), s => s.Accessibility);
            }

            if (filter.ChargingSpeeds.Length != ChargingSpeeds.Length)
            {
                result = result.Filter(new HashSet<ChargingSpeed>(filter.ChargingSpeeds), s => s.ChargingSpeed);
            }

            if (filter.Availabilities.Length != AvailabilityTypes.Length)
            {
                result = result.Filter(new HashSet<AvailabilityType>(filter.Availabilities), s => s.Availability);
            }

            // return
            return result
                .Select(r =>
                {
                    // Filtering hubs.
                    var stations = r.Stations
                        .Select(s => new { s.Station, Plugs = s.Plugs.ToArray(), ChargingFacilities = s.Facilities.ToArray() })
                        .Where(s => s.Plugs.Any() && s.ChargingFacilities.Any())
                        .ToArray();
                    // A hub keeps only stations that still have at least one plug and one facility
                    // after the intersections. Hubs with none left yield null here.
                    if (!stations.Any())
                    {
                        // Null entries are removed by the trailing Where, so callers never see an
                        // empty hub.
                        return null;
                    }

                    var hub = r.HubListDto;
                    // The summary fields are computed from the surviving stations only. For
                    // example, PowerSupplied is the maximum over the matching stations, not over
                    // all of the hub's stations.
                    return new HubListLightDto()
                    {
                        Id = hub.Id,
                        Name = hub.Name,
                        Position = hub.Position,
                        Address = hub.Address,
                        PowerSupplied = stations.Max(s => s.Station.PowerSupplied),
                        PaymentType = stations.GetBiggest(s => s.Station.PaymentType),
                        Availability = HubExtensions.GetHubAvailability(stations.Select(s => s.Station)),
                        DisplaySpeed = SpeedExtensions.ToDisplaySpeed(stations.GetBiggest(s => s.Station.ChargingSpeed), stations.All(s => s.Station.HasParking)),
                        PlugsTypes = stations.SelectMany(s => s.Plugs).Distinct().ToArray(),
                        Plugs = stations.Select(s => s.Station).GetPlugs().ToArray(),
                    };
                })
                .Where(r => r != null);
        }

        /// <summary>
        /// Builds a new FilteredData per hub that keeps only the stations whose key, read by func,
        /// is in the set. The HashSet gives constant-time lookups for each station.
        /// </summary>
        private static IEnumerable<FilteredData> Filter<T>(this IEnumerable<FilteredData> result, HashSet<T> filter, Func<StationListDto, T> func)
        {
            return result.Select(r => new FilteredData(r.HubListDto, r.Stations.Where(s => filter.Contains(func(s.Station)))));
        }

        /// <summary>
        /// Helps to make it easier to filter based on relative values.
        /// </summary>
        private class FilteredData
        {
            public HubListDto HubListDto { get; }

            /// <summary>
            /// This is a deferred sequence that is only materialized by the ToArray in the final
            /// projection.
            /// </summary>
            public IEnumerable<FilteredStation> Stations { get; }

            public FilteredData(HubListDto hubListDto, IEnumerable<FilteredStation> stations)
            {
                HubListDto = hubListDto;
                Stations = stations;
            }

            /// <summary>
            /// The starting view of a hub, in which each station carries its full facility and plug
            /// lists.
            /// </summary>
            public FilteredData(HubListDto hubListDto) : this(hubListDto, hubListDto.Stations.Select(FilteredStation.Create))
            {
            }
        }

        /// <summary>
        /// An immutable view of a station with its own narrowed facility and plug lists. Narrowing
        /// is done by creating new instances, so the underlying StationListDto is never changed.
        /// </summary>
        private class FilteredStation
        {
            public StationListDto Station { get; }

            public IEnumerable<ChargingFacilityType> Facilities { get; }

            public IEnumerable<PlugType> Plugs { get; }

            private FilteredStation(StationListDto station, IEnumerable<ChargingFacilityType> facilities, IEnumerable<PlugType> plugTypes)
            {
                Station = station;
                Facilities = facilities;
                Plugs = plugTypes;
            }

            public static FilteredStation Create(StationListDto station)
            {
                return new FilteredStation(station, station.ChargingFacilities, station.Plugs);
            }

            /// <summary>
            /// Keeps the facilities unchanged and replaces the plugs with the deferred set
            /// intersection with plugTypes. Enumerable.Intersect also removes duplicate plugs.
            /// </summary>
            public static FilteredStation Intersect(FilteredStation station, PlugType[] plugTypes)
            {
                return new FilteredStation(station.Station, station.Facilities, station.Plugs.Intersect(plugTypes));
            }

            /// <summary>
            /// This is the facility counterpart of the plug overload, and it leaves the plugs
            /// untouched.
            /// </summary>
            public static FilteredStation Intersect(FilteredStation station, ChargingFacilityType[] chargingFacilities)
            {
                return new FilteredStation(station.Station, station.Facilities.Intersect(chargingFacilities), station.Plugs);
            }
        }
    }
}
