/*
 * Checks the map tab through the started app: hubs around the driver's position, their details and
 * hours, place search, map filters, the hub list, the legends, the start-up promotion and the
 * offline fallback. Most tests send commands to Do and read its screen text, but one reaches the
 * search view model through Phone to fire two searches in a row. The driver's position comes from
 * MOVE_EVAPP_POSITION when a test sets it. Tests that stop the Portal do so to make requests fail,
 * and they restart it so the map can load again.
 */
using System;
using System.Linq;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xunit;

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// The map's jobs: hubs around the driver, their details, places, filters and the hub list.
    /// </summary>
    public class MapTests : AppTest
    {
        private readonly Portal _portal;

        public MapTests(Portal portal) : base(portal) => _portal = portal;

        [Fact]
        public void HubsAroundTheDriverOpenOnTheirDetails()
        {
            // The location button centres the map on the driver, and the hub nearby is shown as a
            // pin.
            Shows("map at 46.5200,6.6300: Your position, Lausanne Gare", Do("tap ic_my_location"));
            var preview = Do("pin Lausanne Gare");
            Shows("Place de la Gare 9, 1003 Lausanne", preview);
            // The preview gives the hub's distance from the driver.
            Shows("0.4 km", preview);
            var details = Do("tap Lausanne Gare");
            Shows("== Lausanne Gare ==", details);
            Shows("Open 24/7", details);

            var stations = Do("tap Charging point");
            Shows("Gare 1", stations);
            Shows("Occupied", stations);
        }

        [Fact]
        public void AHubWithHoursShowsThemDayByDay()
        {
            // Moves the driver next to Ouchy so that its hub is among the pins found.
            Environment.SetEnvironmentVariable("MOVE_EVAPP_POSITION", "46.5067,6.6267");
            var details = Do("tap ic_my_location", "pin Ouchy", "tap Ouchy Port");
            // The carriage returns are removed so the day and hour lines match on any line ending.
            Assert.Contains("Friday\n              07:00-20:00\n              Saturday\n              09:00-18:00", details.Replace("\r", ""));
        }

        [Fact]
        public void APlaceFoundByNameMovesTheMap()
        {
            Shows("#0 Genève, Suisse", Do("tap ic_search", "type Search a place = genè"));
            // A place that cannot be looked up leaves the map where it was.
            _portal.Stop();
            try
            {
                // The search list was filled while the portal ran, and picking an entry now needs
                // the portal, so it fails with an alert and the map stays where it was.
                Shows("ALERT Server error", Do("pick Genève"));
            }
            finally
            {
                _portal.Restart();
            }

            // A changed text searches again once the portal is back.
            Shows("#0 Genève, Suisse", Do("answer OK", "type Search a place = genèv"));
            // The map moves to the place's coordinates.
            Shows("map at 46.2044,6.1432", Do("pick Genève"));
        }

        [Fact]
        public void TheAnswerForATextSinceShortenedIsDropped()
        {
            Do("tap ic_search");
            // Takes the search view model from the binding contexts of the visible views.
            var search = Phone.VisibleViews().Select(v => v.BindingContext).OfType<SearchViewModel>().First();
            OnMainThread(() =>
            {
                // Both searches start one after the other on the main thread, so the answer for
                // "genè" comes back after the text has become "g" and must not be shown.
                search.SearchPlacesCommand.Execute("genè");
                search.SearchPlacesCommand.Execute("g");
                return search;
            });
            Assert.DoesNotContain("Genève", Do("wait 500"));
        }

        [Fact]
        public void TheMapOpensWhereItWasLeftWestOfGreenwich()
        {
            // Saves a map position with a negative longitude, so that its sign must survive being
            // saved and read again.
            new CrossSettingsService().SetSettingsValue(new MapPosition { Latitude = 40.4168, Longitude = -3.7038, Radius = 5, Zoom = 12 });
            // Restarts so that the map is opened from the saved position.
            Restart();
            Shows("map at 40.4168,-3.7038", Do("show"));
        }

        [Fact]
        public void AFilterHidesTheHubsItLeavesOut()
        {
            // Turning off the Move payment type leaves out Lausanne Gare; turning it on again
            // brings the hub back.
            Do("tap ic_my_location", "tap filter", "tap Payment type", "toggle Move", "back");
            Assert.DoesNotContain("Lausanne Gare", Do("tap Close"));
            Do("tap filter", "tap Payment type", "toggle Move", "back");
            Shows("Lausanne Gare", Do("tap Close"));
        }

        [Fact]
        public void TheListShowsTheHubsOfTheMapArea()
        {
            Do("tap ic_search", "type Search a place = Lausanne", "pick Lausanne");
            var list = Do("tap ic_view_list");
            // The list holds the hubs of the area the search moved the map to, so a hub outside it
            // is left out.
            Shows("#0     Lausanne Gare", list);
            Assert.DoesNotContain("Renens", list);
            Shows("== Lausanne Gare ==", Do("pick Lausanne Gare"));
            // Going back from a hub opened in the list returns to the list.
            Shows("== List ==", Do("back"));
        }

        [Fact]
        public void TheLegendsExplainThePins() =>
            Shows("(legends_Green)", Do("tap Settings"));
    }

    /// <summary>
    /// The promotion pops up once the app has started, until the driver asks not to see it again.
    /// </summary>
    public class PromotionTests : AppTest
    {
        /// <summary>
        /// The promotion is left not dismissed here, so it appears after start-up.
        /// </summary>
        public PromotionTests(Portal portal) : base(portal, promotionDismissed: false)
        {
        }

        [Fact]
        public void ThePromotionShowsUntilTheDriverDismissesIt()
        {
            var popup = Do("wait 2500");
            Shows("<p>Charge for less this month.</p>", popup);
            Shows("== Map ==", Do("toggle Do not show again", "tap thank you"));
            // Restarts so that the choice to hide the promotion is read back from storage.
            Restart();
            Assert.DoesNotContain("Charge for less", Do("wait 2500"));
        }
    }

    /// <summary>
    /// Without the portal the map keeps the hubs it saw last, and says so.
    /// </summary>
    public class OfflineMapTests : AppTest
    {
        private readonly Portal _portal;

        public OfflineMapTests(Portal portal) : base(portal) => _portal = portal;

        [Fact]
        public void TheMapFallsBackOnTheHubsItSaved()
        {
            // Loads the hubs once with the portal running, so the app has them saved.
            Do("tap ic_my_location");
            _portal.Stop();
            // With the portal stopped, the preview comes from the saved hubs, with the offline
            // icon and an alert.
            var offline = Do("pin Lausanne Gare");
            Shows("(ic_offline)", offline);
            Shows("Lausanne Gare", offline);
            Shows("ALERT", offline);
            _portal.Restart();
        }
    }
}
