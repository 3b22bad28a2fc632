/*
 * Serves hub and station searches and detail lookups from an in-memory list of randomly generated
 * hubs around a central Swiss position, built on first use from a fixed-seed generator and cached
 * in _hubs. Each public search or detail call first re-randomizes the availability of part of that
 * cached list, then applies the current Scenario (a random delay, an empty result or missing key,
 * or an exception), and only then queries the list. Search results are copies made by CopyHub, and
 * detail calls build new DTOs. Setting HubsCount discards the cache so the next call regenerates
 * the list at the new size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Promotion;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;

namespace Move.EvApp.Shared.Services
{
    public class MockRestApiServiceClient
    {
        /// <summary>
        /// Selects how every public call behaves. Only Standard waits, NoValue gives an empty
        /// search result or a KeyNotFoundException on detail calls, Errors throws
        /// ArgumentException, and NoDelay goes straight to the data.
        /// </summary>
        public enum MockScenario
        {
            Standard,
            NoDelay,
            NoValue,
            Errors,
        }

        /// <summary>
        /// Maximum difference in degrees, on both latitude and longitude, allowed between a
        /// requested position and a hub's position in GetDetailsAsync.
        /// </summary>
        private const double Tolerance = 0.1;

        private static readonly AccessibilityType[] Accessibilities
            = Enum.GetValues(typeof(AccessibilityType))
                .OfType<AccessibilityType>()
                .ToArray();

        private static readonly AvailabilityType[] StationAvailabilities
            = Enum.GetValues(typeof(AvailabilityType))
                .OfType<AvailabilityType>()
                .ToArray();

        /// <summary>
        /// Unlike the enum-based arrays around it, facilities and plug types come from extension
        /// helpers rather than from every enum value.
        /// </summary>
        private static readonly ChargingFacilityType[] ChargingFacilities
            = ChargingFacilityTypeExtensions.GetAvailableChargingFacilityTypes();

        private static readonly ChargingSpeed[] ChargingSpeeds
            = Enum.GetValues(typeof(ChargingSpeed))
                .OfType<ChargingSpeed>()
                .ToArray();

        private static readonly PlugType[] PlugsTypes
            = PlugTypeExtensions.GetAvailablePlugTypes();

        private static readonly PaymentType[] PaymentTypes
            = Enum.GetValues(typeof(PaymentType))
                .OfType<PaymentType>()
                .ToArray();

        /// <summary>
        /// One million hubs by default, so the first call that builds the list generates every hub
        /// and its stations in one pass.
        /// </summary>
        private int _hubsCount = 1_000_000;
        private HubListDto[]? _hubs;

        /// <summary>
        /// The fixed seed makes the generated data repeat for the same sequence of calls, because
        /// every draw, including delays and availability updates, comes from this one generator.
        /// </summary>
        private readonly Random _rnd = new Random(10);

        public int HubsCount
        {
            get => _hubsCount;
            set
            {
                _hubsCount = value;
                // Clearing the cache makes the next GetHubsList rebuild the whole list with the
                // new count. The new list is drawn from the generator's current state, not from a
                // fresh seed.
                _hubs = null;
            }
        }

        /// <summary>
        /// Percentage of HubsCount whose stations get new random availabilities on each public
        /// call.
        /// </summary>
        public int AvailabilityChangePercent { get; set; } = 50;

        public MockScenario Scenario { get; set; }

        /// <summary>
        /// Récupération du détail d'une station
        /// </summary>
        public async Task<StationDto> GetStationDetailsAsync(string stationId, CancellationToken cancellationToken)
        {
            UpdateAvailabilities();

            switch (Scenario)
            {
                case MockScenario.Standard:
                    // Only Standard waits, between 150 and 1 999 ms; NoDelay falls through with no
                    // delay. A cancelled token ends the wait.
                    await Task.Delay(_rnd.Next(150, 2_000), cancellationToken);
                    break;

                case MockScenario.NoValue:
                    throw new KeyNotFoundException();

                case MockScenario.Errors:
                    throw new ArgumentException();
            }

            // Single throws if no station, or more than one, has this id.
            var station = GetHubsList()
                .SelectMany(s => s.Stations)
                .Single(s => s.Id == stationId);

            return new StationDto
            {
                Id = station.Id,
                Name = station.Name,
                ChargingFacilities = station.ChargingFacilities,
                HasParking = station.HasParking,
                Accessibility = station.Accessibility,
                ChargingSpeed = station.ChargingSpeed,
                Availability = station.Availability,
                Plugs = station.Plugs,
            };
        }


        /// <summary>
        /// Récupération du détail d'une borne
        /// </summary>
        public async Task<HubDto> GetDetailsAsync(string hubId, DTOs.Interfaces.ILocationDto position, CancellationToken cancellationToken)
        {
            UpdateAvailabilities();

            switch (Scenario)
            {
                case MockScenario.Standard:
                    await Task.Delay(_rnd.Next(150, 2_000), cancellationToken);
                    break;

                case MockScenario.NoValue:
                    throw new KeyNotFoundException();

                case MockScenario.Errors:
                    throw new ArgumentException();
            }

            // The hub must match the id and also lie within Tolerance degrees of the given
            // position on both axes. Otherwise Single throws, so a correct id with a far-off
            // position still fails.
            var hub = GetHubsList()
                .Single(s => s.Id == hubId
                    && Math.Abs(s.Position.Latitude - position.Latitude) < Tolerance
                    && Math.Abs(s.Position.Longitude - position.Longitude) < Tolerance);

            return new HubDto
            {
                Id = hub.Id,
                Address = hub.Address,
                Accessibility = hub.Accessibility,
                ChargingSpeed = hub.ChargingSpeed,
                Name = hub.Name,
                OperatorName = hub.OperatorName,
                Availability = hub.Availability,
                Position = hub.Position,
                PaymentType = hub.PaymentType,
                Stations = hub.Stations.Select(s => new StationDto
                {
                    Id = s.Id,
                    Name = s.Name,
                    ChargingFacilities = s.ChargingFacilities,
                    HasParking = s.HasParking,
                    Accessibility = s.Accessibility,
                    ChargingSpeed = s.ChargingSpeed,
                    Availability = s.Availability,
                    Plugs = s.Plugs,
                    PowerSupplied = s.PowerSupplied
                }).ToArray()
            };
        }

        /// <summary>
        /// Builds a new hub and new station objects, so later availability updates to the cached
        /// list do not change results already returned by SearchAsync.
        /// </summary>
        private static HubListDto CopyHub(HubListDto hub)
        {
            return new HubListDto
            {
                Position = hub.Position,
                OperatorName = hub.OperatorName,
                Address = hub.Address,
                Id = hub.Id,
                Accessibility = hub.Accessibility,
                Availability = hub.Availability,
                ChargingSpeed = hub.ChargingSpeed,
                Name = hub.Name,
                PaymentType = hub.PaymentType,
                Stations = hub.Stations.Select(CopyStation).ToArray(),
            };
        }

        private static StationListDto CopyStation(StationListDto station)
        {
            return new StationListDto
            {
                Id = station.Id,
                Name = station.Name,
                ChargingSpeed = station.ChargingSpeed,
                Accessibility = station.Accessibility,
                Plugs = station.Plugs.ToArray(),
                ChargingFacilities = station.ChargingFacilities.ToArray(),
                HasParking = station.HasParking,
                Availability = station.Availability,
                PaymentType = station.PaymentType,
            };
        }

        private GeoLocationDto CreateGeoLocation()
        {
            // Latitude is offset by less than one degree and longitude by less than 3.1 degrees,
            // each with a random sign. NextDouble is below 1, so a longitude offset of 0.5 × 3.1
            // gives 1.55 degrees east or west.
            return new GeoLocationDto()
            {
                Latitude = GeoLocationDto.SwissCenter.Latitude + _rnd.NextDouble() * (_rnd.Next(2) == 0 ? 1 : -1),
                Longitude = GeoLocationDto.SwissCenter.Longitude + _rnd.NextDouble() * 3.1 * (_rnd.Next(2) == 0 ? 1 : -1)
            };
        }

        private HubListDto CreateHub(int idx)
        {
            // Next(1, 5) gives between 1 and 4 as the input to ForEach.
            var stations = _rnd.Next(1, 5).ForEach(e => CreateStations(idx, e)).ToArray();

            return new HubListDto
            {
                Id = $"Hub_{idx}",
                Position = CreateGeoLocation(),
                Name = $"Hub_{idx}",
                OperatorName = $"Operator_{idx}",
                Address = $"Chemin de l'opérateur {idx}, 1{idx} MaVille",
                Accessibility = _rnd.Next(Accessibilities),
                ChargingSpeed = _rnd.Next(ChargingSpeeds),
                Availability = HubExtensions.GetHubAvailability<StationListDto>(stations),
                Stations = stations,
                PaymentType = _rnd.Next(PaymentTypes)
            };
        }

        private StationListDto CreateStations(int hubIdx, int stationIdx)
        {
            // The facilities are made distinct before taking one or two, because Next(1, 3)
            // returns 1 or 2. Plugs below follow the same pattern with one to three.
            var chargingFacilities = _rnd.NextItem(ChargingFacilities)
                .Distinct()
                .Take(_rnd.Next(1, 3))
                .ToArray();

            return new StationListDto
            {
                Id = $"Station_{hubIdx}_{stationIdx}",
                Name = $"StationName_{hubIdx}",
                ChargingFacilities = chargingFacilities,
                HasParking = _rnd.Next() % 10 == 0,
                Accessibility = _rnd.Next(Accessibilities),
                ChargingSpeed = chargingFacilities.GetSpeed(),
                Availability = GetAvailability(),
                Plugs = _rnd.NextItem(PlugsTypes)
                    .Distinct()
                    .Take(_rnd.Next(1, 4))
                    .ToArray(),
                PaymentType = _rnd.Next(PaymentTypes)
            };
        }

        private AvailabilityType GetAvailability()
        {
            // Next(0, 5) returns 0 to 4, so four draws in five give Available. The fifth picks any
            // AvailabilityType, which can also be Available.
            if (_rnd.Next(0, 5) < 4)
            {
                return AvailabilityType.Available;
            }

            return _rnd.Next(StationAvailabilities);
        }

        private HubListDto[] GetHubsList()
        {
            if (_hubs != null)
            {
                return _hubs;
            }

            // The list is built once and then reused until HubsCount is set again.
            // UpdateAvailabilities changes the cached objects in place.
            return _hubs = _hubsCount.ForEach(CreateHub).ToArray();
        }


        /// <summary>
        /// Recherche de bornes par position
        /// </summary>
        public async Task<IReadOnlyCollection<HubListDto>> SearchAsync(StationFilteringDto filteringDto, CancellationToken cancellationToken)
        {
            UpdateAvailabilities();

            switch (Scenario)
            {
                case MockScenario.Standard:
                    // Searches wait up to 2 999 ms, longer than detail calls.
                    await Task.Delay(_rnd.Next(150, 3_000), cancellationToken);
                    break;

                case MockScenario.NoValue:
                    // Unlike the detail calls, an empty result here is a normal value and not an
                    // exception.
                    return new HubListDto[0];

                case MockScenario.Errors:
                    throw new ArgumentException();
            }


            var hubs = GetHubsList();


            var location = new GeoLocationDto()
            {
                Latitude = filteringDto.Latitude,
                Longitude = filteringDto.Longitude,
            };

            // Hubs whose distance in kilometres is exactly equal to Radius are included.
            return hubs
                .Where(e => e.Position.GetDistance(location, GeoLocationDtoExtensions.DistanceUnit.Km) <= filteringDto.Radius)
                .Select(CopyHub)
                .ToArray();
        }

        private void UpdateAvailabilities()
        {
            // The 100.0 keeps the division fractional: 50 / 100 in integers would be 0. With 1 000
            // 000 hubs at 50 % there are 500 000 changes, and with 3 hubs at 50 % the result 1.5
            // truncates to 1.
            var nbChanges = (int)(HubsCount * (AvailabilityChangePercent / 100.0));
            // GetHubsList is called first, so on the first public call this also builds the list
            // before any availability update.
            var hubs = _rnd.NextItem(GetHubsList())
                .Take(nbChanges);

            // ToArray runs the random selection to completion before the stations are modified.
            foreach (var hub in hubs.ToArray())
            {
                foreach (var station in hub.Stations)
                {
                    station.Availability = GetAvailability();
                }

                // Recomputed after the stations change so the hub status stays consistent with
                // them.
                hub.Availability = HubExtensions.GetHubAvailability<StationListDto>(hub.Stations);
            }
        }

        /// <summary>
        /// Wraps SearchAsync, so it has the same scenario behaviour, delay and availability update,
        /// then converts each hub to its light form.
        /// </summary>
        public async Task<DTOs.StateModel.ProtobufResult<HubListLightDto[]>> SearchLightAsync(
            DTOs.Stations.StationFilteringDto filteringDto, CancellationToken cancellationToken)
        {
            return new DTOs.StateModel.ProtobufResult<HubListLightDto[]>(
                (await SearchAsync(filteringDto, cancellationToken))
                .Select(d => d.ToLightDto<StationListDto>())
                .ToArray());
        }

        /// <summary>
        /// Also wraps SearchAsync, keeping only the status form of each hub.
        /// </summary>
        public async Task<DTOs.StateModel.ProtobufResult<HubStatusLightDto[]>> SearchStatusAsync(
            DTOs.Stations.StationFilteringDto filteringDto, CancellationToken cancellationToken)
        {
            return new DTOs.StateModel.ProtobufResult<HubStatusLightDto[]>(
                (await SearchAsync(filteringDto, cancellationToken))
                .Select(e => e.ToLightStatus<StationListDto>())
                .ToArray());
        }

        /// <summary>
        /// Completes at once with a null promotion and ignores the Scenario and the token.
        /// </summary>
        public Task<PromotionDto> GetCurrentPromotionAsync(CancellationToken cancellationToken) =>
            Task.FromResult<PromotionDto>(null);
    }
}
