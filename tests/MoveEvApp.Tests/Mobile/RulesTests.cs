/*
 * Checks the rules that the app's services, helpers and converters keep, by calling them directly
 * inside the started app. Services come from the app's DI container and talk to the test Portal,
 * while converters and helpers are built with new and given their input. Tests that change
 * environment variables or stage flags put them back in finally, so later tests see the test
 * Portal's address again. Files are written under the folder in XDG_DATA_HOME.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Converters;
using Move.EvApp.Mobile.Converters.Billing;
using Move.EvApp.Mobile.Converters.HubDetails;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Localization;
using Move.EvApp.Mobile.Models.OpeningHours;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Components;
using Move.EvApp.Shared.DTOs.Enums;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.Stations;
using Move.EvApp.Shared.Services.Interfaces;
using MoveEvApp.Tests.App;
using Xamarin.Forms;
using Xunit;

namespace MoveEvApp.Tests.Mobile
{
    /// <summary>
    /// The rules that the app's services, helpers and converters hold, in the started app.
    /// </summary>
    public class RulesTests : AppTest
    {
        private readonly Portal _portal;

        public RulesTests(Portal portal) : base(portal) => _portal = portal;

        [Fact]
        public void EveryPortalAddressHangsOffTheBaseAddressOfTheChosenStage()
        {
            var urls = new UrlService();
            // One base address ends without a slash and the other with one; the expected addresses
            // show that both join their paths with a single slash.
            Environment.SetEnvironmentVariable("MOVE_EVAPP_PORTAL_URL", "http://127.0.0.1:5999/portal");
            Environment.SetEnvironmentVariable("MOVE_EVAPP_PORTAL_INT_URL", "http://127.0.0.1:5998/int/");
            try
            {
                Assert.Equal("http://127.0.0.1:5999/portal/oauth/authorize", urls.AuthorizeUri.ToString());
                Assert.Equal("http://127.0.0.1:5999/portal/api/v1/andcharge/pay/7", urls.AndChargePayUri(7).ToString());
                // Switching to the integration stage makes the next address come from the second
                // base address.
                urls.IsConnectedToIntegration = true;
                Assert.Equal("http://127.0.0.1:5998/int/oauth/token", urls.AccessTokenUri.ToString());
            }
            finally
            {
                urls.IsConnectedToIntegration = false;
                // Points the app back at the test portal for the tests that follow.
                Environment.SetEnvironmentVariable("MOVE_EVAPP_PORTAL_URL", _portal.Address.ToString());
                Environment.SetEnvironmentVariable("MOVE_EVAPP_PORTAL_INT_URL", null);
            }
        }

        [Fact]
        public async Task SearchesSendOnlyTheFiltersThatLeaveSomethingOut()
        {
            var client = DI.Get<IRestApiServiceClient>();
            // The zone is asked at the level that equals the count of clustering layers, and the
            // answer is read from its Hubs.
            var filter = new MapZoneInputDto { Latitude = 46.52, Longitude = 6.63, Radius = 10, Level = MapClusteringLevel };
            // Without a filter the zone around the point holds four hubs.
            Assert.Equal(4, (await client.SearchForMapAsync(filter, CancellationToken.None)).Item.Hubs.Count);
            filter.Plugs = new[] { PlugType.CHAdeMO };
            // With the CHAdeMO plug filter only one hub stays.
            Assert.Equal("HUB-1001", Assert.Single((await client.SearchForMapAsync(filter, CancellationToken.None)).Item.Hubs).Id);

            // A hub id that the portal does not know makes the details request throw.
            await Assert.ThrowsAnyAsync<Exception>(() => client.GetDetailsAsync("HUB-0000", new GeoLocationDto(), CancellationToken.None));
        }

        private static int MapClusteringLevel => Move.EvApp.Shared.DTOs.MapClustering.MapClusteringService.LayersValues.Length;

        [Fact]
        public async Task TheCacheTableKeepsItsItemsAcrossStarts()
        {
            var file = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "table.moveDb");
            var item = CacheItem<ClusterDto>.Create(new[] { new ClusterDto { Count = 3, Position = new GeoLocationDto { Latitude = 46.5 } } });
            // Two separate tables on the same file stand for two starts of the app; the identity
            // mapping stores each item as it is.
            await new CacheTable<CacheItem<ClusterDto>, CacheItem<ClusterDto>>(file, i => i).SaveAsync(item);
            var reloaded = await new CacheTable<CacheItem<ClusterDto>, CacheItem<ClusterDto>>(file, i => i).GetAllAsync();
            // The reloaded table holds one item with the one cluster, and its count and latitude
            // come back unchanged.
            var cluster = Assert.Single(Assert.Single(reloaded).GetItems());
            Assert.Equal(3, cluster.Count);
            Assert.Equal(46.5, cluster.Position.Latitude);
        }

        [Fact]
        public async Task AZoneIsSavedUnderItsOwnLevelOnly()
        {
            MapZoneInputDto Around(double latitude, int level) => new MapZoneInputDto { Latitude = latitude, Longitude = 10, Radius = 5, Level = level };
            MapZoneDto Hub(string id, double latitude) => new MapZoneDto
            {
                Hubs = new[] { new HubListLightDto { Id = id, Name = id, Position = new GeoLocationDto { Latitude = latitude, Longitude = 10 } } },
                Clusters = Array.Empty<ClusterDto>()
            };

            // Level 1 holds a hub; level 0 is still empty when a zone elsewhere is saved in it.
            var pins = DI.Get<IOfflineMapPinsService>();
            // HUB-A is saved at level 1 and HUB-B at level 0, in zones that lie elsewhere from
            // each other.
            await pins.SaveZoneAsync(Around(10, 1), Hub("HUB-A", 10));
            await pins.SaveZoneAsync(Around(20, 0), Hub("HUB-B", 20));
            // Asking level 0 at HUB-A's place finds nothing, so a zone saved at level 1 is not
            // seen at level 0.
            Assert.Empty((await pins.GetZoneAsync(Around(10, 0))).Hubs);
            // Level 0 still gives back its own zone with HUB-B.
            Assert.Equal("HUB-B", Assert.Single((await pins.GetZoneAsync(Around(20, 0))).Hubs).Id);
        }

        [Fact]
        public void OpeningHoursSpreadOverTheDaysTheyName()
        {
            var hub = new HubDto
            {
                OpeningHours = new[]
                {
                    new StationOpeningHourDto { OpenDays = OpenOnType.Workdays, Periods = new[] { new StationPeriodDto { Begin = "07:00", End = "20:00" } } },
                    new StationOpeningHourDto { OpenDays = OpenOnType.Sunday, Periods = new[] { new StationPeriodDto { Begin = "10:00", End = "12:00" } } }
                }
            };
            var days = OpeningHourHelper.GetFormattedOpeningHours(hub).ToDictionary(h => h.OpeningDay);
            // Workdays and Sunday together give six days, so Workdays covers five, and Saturday is
            // absent.
            Assert.Equal(6, days.Count);
            var period = new OpeningHourToPeriodConverter();
            // Wednesday falls under Workdays and so gets its period.
            Assert.Equal("07:00-20:00", period.Convert(days, typeof(string), "Wednesday", null));
            // A day without an entry reads as Closed.
            Assert.Equal("Closed", period.Convert(days, typeof(string), "Saturday", null));

            // Partial hours on some days are not 24/7.
            Assert.False(OpeningHourHelper.IsOpenTwentyfourSeven(hub));
            var fullDay = new[] { new StationPeriodDto { Begin = "00:00", End = "24:00" } };
            hub.OpeningHours = new[]
            {
                new StationOpeningHourDto { OpenDays = OpenOnType.Workdays, Periods = fullDay },
                new StationOpeningHourDto { OpenDays = OpenOnType.Weekend, Periods = fullDay }
            };
            // Full-day periods on Workdays plus Weekend cover every day, which counts as 24/7.
            Assert.True(OpeningHourHelper.IsOpenTwentyfourSeven(hub));
            hub.OpeningHours = new[] { new StationOpeningHourDto { OpenDays = OpenOnType.Everyday, Periods = new[] { new StationPeriodDto { Begin = "00:00", End = "24:00" } } } };
            // A single Everyday entry from 00:00 to 24:00 counts as 24/7 as well.
            Assert.True(OpeningHourHelper.IsOpenTwentyfourSeven(hub));
        }

        [Fact]
        public void PricesDurationsAndBillsReadAsTheViewsShowThem()
        {
            // A missing price shows a dash, and 3.5 shows with two decimals after the currency.
            Assert.Equal("-", new PriceToStringConverter().Convert(null, typeof(string), null, null));
            Assert.Equal("CHF 3.50", new PriceToStringConverter().Convert(3.5, typeof(string), null, null));
            var duration = new TransactionToMinutesDurationConverter();
            var start = new DateTimeOffset(2026, 12, 1, 8, 0, 0, TimeSpan.Zero);
            // 119 seconds show as 1 minute, so partial minutes are dropped rather than rounded.
            Assert.Equal("1 minute", duration.Convert(new TransactionListDTO { DatetimeStart = start, DatetimeStop = start.AddSeconds(119) }, typeof(string), null, null));
            Assert.Equal("90 minutes", duration.Convert(new TransactionListDTO { DatetimeStart = start, DatetimeStop = start.AddMinutes(90) }, typeof(string), null, null));

            // A paid bill gets a green colour and the word Paid, and an errored bill's boolean is
            // false.
            Assert.Equal(Color.FromHex("#5cb85c"), new BillStatusToColorConverter().Convert(BillListDtoBillStatus.Paid, typeof(Color), null, null));
            Assert.Equal("Paid", new BillStatusToStringConverter().Convert(BillListDtoBillStatus.Paid, typeof(string), null, null));
            Assert.Equal(false, new BillStatusToBooleanConverter().Convert(BillListDtoBillStatus.Errored, typeof(bool), null, null));
        }

        [Fact]
        public void ListsAndNumbersDecideWhatIsShown()
        {
            var hasItems = new IsListNullOrEmptyToBooleanConverter();
            // A non-empty list gives true, and the "Reverse" parameter makes an empty list give
            // true as well.
            Assert.Equal(true, hasItems.Convert(new List<object> { 1 }, typeof(bool), null, null));
            Assert.Equal(true, hasItems.Convert(new List<object>(), typeof(bool), "Reverse", null));
            // The converter gives true for a non-zero long and false for zero.
            Assert.Equal(true, new NullityOrZeroToBooleanConverter().Convert(4L, typeof(bool), null, null));
            Assert.Equal(false, new NullityOrZeroToBooleanConverter().Convert(0L, typeof(bool), null, null));
        }

        [Fact]
        public void TextsAreLookedUpByTheirResourceName()
        {
            Assert.Equal("AM", "Alice Martin".ToInitials());

            // A known resource key gives its text, and an unknown key comes back unchanged as the
            // text.
            Assert.Equal("OK", new TranslateExtension { Text = "Views.Common_OK" }.ProvideValue(null));
            Assert.Equal("Views.NoSuchKey", new TranslateExtension { Text = "Views.NoSuchKey" }.ProvideValue(null));
            // The version key gives the app's version.
            Assert.Equal("1.0.0", new TranslateExtension { Text = "APP_VERSION" }.ProvideValue(null));
        }
    }
}
