/*
 * Unit tests for the shared rules of the charging-station app. They build small sets of hubs and
 * stations in memory and check several behaviours: how filtering narrows stations and hubs, how a
 * hub's availability and pin icon follow from its stations, and how radar distance and zoom level
 * are mapped. They also cover EVSE id scanning, enum localization, the JSON and protobuf round
 * trips, and the cancellable-wait helpers. Each test builds its own data, so no state is shared
 * between tests.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.MapClustering;
using Move.EvApp.Shared.DTOs.StateModel;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Extensions;
using Newtonsoft.Json;
using Xunit;

namespace MoveEvApp.Tests.Shared
{
    public class StationFilteringTests
    {
        /// <summary>
        /// Only id, plugs, availability and power vary, while facility, speed and payment stay
        /// fixed, so a test can read each result back to one varied input.
        /// </summary>
        private static StationListDto Station(string id, PlugType[] plugs, AvailabilityType availability, double power) => new StationListDto
        {
            Id = id,
            Plugs = plugs,
            ChargingFacilities = new[] { ChargingFacilityType.Phase380le32A },
            Availability = availability,
            PowerSupplied = power,
            ChargingSpeed = ChargingSpeed.Fast,
            PaymentType = PaymentType.MOVE
        };

        /// <summary>
        /// Hub A holds A1 (Type2, Available, 22) and A2 (CHAdeMO and Type2, Occupied, 150). Hub B
        /// holds only B1 (CHAdeMO, OutOfService, 50). Each call returns new objects, so no test
        /// sees another's changes.
        /// </summary>
        private static HubListDto[] Hubs() => new[]
        {
            new HubListDto
            {
                Id = "A", Position = new GeoLocationDto { Latitude = 46.5, Longitude = 6.6 },
                Stations = new[]
                {
                    Station("A1", new[] { PlugType.Type2Outlet }, AvailabilityType.Available, 22),
                    Station("A2", new[] { PlugType.CHAdeMO, PlugType.Type2Outlet }, AvailabilityType.Occupied, 150)
                }
            },
            new HubListDto
            {
                Id = "B", Position = new GeoLocationDto { Latitude = 46.6, Longitude = 6.7 },
                Stations = new[] { Station("B1", new[] { PlugType.CHAdeMO }, AvailabilityType.OutOfService, 50) }
            }
        };

        [Fact]
        public void PlugFilterNarrowsStationsAndDropsHubsWithoutMatch()
        {
            var filter = new StationFilteringDto { Plugs = new[] { PlugType.Type2Outlet } };

            // B1 has no Type2 plug, so hub B disappears entirely. Both A stations match, so A
            // keeps both of them.
            var result = Hubs().Filter(filter).ToArray();

            var hub = Assert.Single(result);
            Assert.Equal("A", hub.Id);
            // A2 also carries CHAdeMO, yet only Type2 is reported, so the hub's plug types are
            // limited to those the filter asked for.
            Assert.Equal(new[] { PlugType.Type2Outlet }, hub.PlugsTypes);
            // The power is the higher of A1's 22 and A2's 150.
            Assert.Equal(150, hub.PowerSupplied);
            // One Available station and one Occupied station combine to PartiallyAvailable.
            Assert.Equal(AvailabilityType.PartiallyAvailable, hub.Availability);
            Assert.Equal(DisplaySpeed.Fast, hub.DisplaySpeed);
        }

        [Fact]
        public void AvailabilityFilterDropsStationsBeforePowerIsTaken()
        {
            var filter = new StationFilteringDto { Availabilities = new[] { AvailabilityType.Available } };

            // Only A1 is Available, so A2 and all of hub B are removed.
            var hub = Assert.Single(Hubs().Filter(filter));

            // This is 22 and not 150, which proves the stations are filtered before the hub's
            // power is taken from them.
            Assert.Equal(22, hub.PowerSupplied);
            Assert.Equal(AvailabilityType.Available, hub.Availability);
            Assert.Single(hub.Plugs);
        }

        [Fact]
        public void UnrestrictedFilterKeepsEveryHub()
        {
            // An empty filter restricts nothing, so both hubs survive even though B1 is out of
            // service.
            Assert.Equal(2, Hubs().Filter(new StationFilteringDto()).Count());
        }

        [Fact]
        public void FilterTravelsAsJsonWithItsEnumArrays()
        {
            var filter = new StationFilteringDto { Plugs = new[] { PlugType.CHAdeMO, PlugType.Type2Outlet }, Radius = 5 };

            var json = JsonConvert.SerializeObject(filter);
            var back = JsonConvert.DeserializeObject<StationFilteringDto>(json);

            // The plug array is written as one comma-joined string rather than a JSON array, and
            // deserialization has to split it back into the same two values.
            Assert.Contains("\"CHAdeMO,Type2Outlet\"", json);
            Assert.Equal(filter.Plugs, back.Plugs);
            // The unset facilities must also survive the round trip unchanged.
            Assert.Equal(filter.ChargingFacilities, back.ChargingFacilities);
        }
    }

    public class HubRulesTests
    {
        /// <summary>
        /// A hub with no Available station reports Occupied if any station is Occupied. A mix of
        /// Available and Occupied gives PartiallyAvailable. Unknown next to OutOfService yields
        /// OutOfService.
        /// </summary>
        [Theory]
        [InlineData(new[] { AvailabilityType.Occupied, AvailabilityType.OutOfService }, AvailabilityType.Occupied)]
        [InlineData(new[] { AvailabilityType.Available, AvailabilityType.Occupied }, AvailabilityType.PartiallyAvailable)]
        [InlineData(new[] { AvailabilityType.Unknown, AvailabilityType.OutOfService }, AvailabilityType.OutOfService)]
        public void HubAvailabilityComesFromItsStations(AvailabilityType[] stations, AvailabilityType expected)
        {
            Assert.Equal(expected, stations.Select(a => new StationDto { Availability = a }).GetHubAvailability());
        }

        [Fact]
        public void UnknownAvailabilityShowsTheOutOfServicePin()
        {
            // Unknown availability has no pin of its own and gets the same icon name as
            // OutOfService.
            Assert.Equal("Pin_Misc_OutOfService_Slow", HubExtensions.GetIconName(AvailabilityType.Unknown, PaymentType.Roaming, DisplaySpeed.Slow));
        }

        [Fact]
        public void RadarContainsOnlyLocationsWithinItsRadius()
        {
            var radar = new RadarDto { Latitude = 46.5, Longitude = 6.6, Radius = 10 };

            Assert.True(radar.Contains(new GeoLocationDto { Latitude = 46.55, Longitude = 6.6 }));
            Assert.False(radar.Contains(new GeoLocationDto { Latitude = 46.7, Longitude = 6.6 }));
        }

        [Theory]
        [InlineData(0.5, 0)]
        [InlineData(4.7, 2)]
        [InlineData(12.3, 10)]
        public void ZoomMapsToClusteringLevel(double zoom, int level)
        {
            // Zoom 0.5 gives level 0, 4.7 gives 2 and 12.3 gives 10, so the level is a whole
            // number taken from a fractional zoom.
            Assert.Equal(level, MapClusteringService.GetLevel(zoom));
        }

        [Fact]
        public void OnlyOneEvseIdInTheScannedTextIsAccepted()
        {
            // The id is pulled out of surrounding text such as a query string.
            Assert.True("https://x/?id=CH*ABC*E123*1".TryGetEvseId(out var evseId));
            Assert.Equal("CH*ABC*E123*1", evseId);
            // Text holding two candidate ids is rejected, because which one was meant is
            // ambiguous.
            Assert.False("CH*ABC*E1 and CH*ABC*E2".TryGetEvseId(out _));
        }
    }

    public class LocalizationAndProtobufTests
    {
        [Fact]
        public void EnumsTakeTheirTitleFromTheResources()
        {
            Assert.Equal("Type 2 Outlet", PlugType.Type2Outlet.GetLocalizedDescription());
            // The resource key of a plug and the resource key of a speed follow different naming
            // patterns, so each is checked separately.
            Assert.Equal("ic_Type_2_Outlet", PlugType.Type2Outlet.GetResourceKey());
            Assert.Equal("ChargingSpeed_Slow_Title", DisplaySpeed.Slow.GetKey());
            Assert.Equal("Slow", DisplaySpeed.Slow.GetLocalizedDescription());
            Assert.Equal("turtle", DisplaySpeed.Slow.GetResourceKey());
            Assert.Equal("Workdays", OpenOnType.Workdays.GetLocalizedDescription());
        }

        [Fact]
        public void LightHubsSurviveTheProtobufRoundTrip()
        {
            var hubs = new[]
            {
                new HubListLightDto
                {
                    Id = "A", Name = "Hub A", Position = new GeoLocationDto { Latitude = 46.5, Longitude = 6.6 },
                    Availability = AvailabilityType.Occupied, DisplaySpeed = DisplaySpeed.Fast, PowerSupplied = 150,
                    PlugsTypes = new[] { PlugType.CHAdeMO }, ChargingStationLocationId = 7
                }
            };

            // The inner result serializes the hubs into Data, and the outer one is built from
            // those bytes to deserialize them into Item.
            var result = new ProtobufResult<HubListLightDto[]>(new ProtobufResult<HubListLightDto[]>(hubs).Data);

            var hub = Assert.Single(result.Item);
            Assert.Equal("Hub A", hub.Name);
            Assert.Equal(6.6, hub.Position.Longitude);
            Assert.Equal(AvailabilityType.Occupied, hub.Availability);
            Assert.Equal(DisplaySpeed.Fast, hub.DisplaySpeed);
            Assert.Equal(new[] { PlugType.CHAdeMO }, hub.PlugsTypes);
            Assert.Equal(7, hub.ChargingStationLocationId);
        }
    }

    public class TaskRulesTests
    {
        /// <summary>
        /// The completion source is never completed, so only cancellation can end the waits. The
        /// timeout makes a hang fail the test instead of blocking the run.
        /// </summary>
        [Fact(Timeout = 10000)]
        public async Task ACancelledTokenEndsTheWaitForATaskStillRunning()
        {
            var running = new TaskCompletionSource<int>();
            using var cancellation = new CancellationTokenSource();
            var waiting = running.Task.AsCancellable(cancellation.Token);
            // The cast chooses the non-generic overload, so both the valued and the valueless
            // variants are checked against the same token.
            var waitingWithoutResult = ((Task)running.Task).AsCancellable(cancellation.Token);
            // Cancelling after both wrappers exist shows that a token cancelled later still ends a
            // wait already in progress.
            cancellation.Cancel();
            await Assert.ThrowsAsync<TaskCanceledException>(() => waiting);
            await Assert.ThrowsAsync<TaskCanceledException>(() => waitingWithoutResult);
        }
    }
}
