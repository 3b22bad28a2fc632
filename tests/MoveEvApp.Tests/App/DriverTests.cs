/*
 * Runs the driver's account jobs end to end through the started app: sign-in, packs, bills,
 * notification settings, help requests, rentals, AndCharge and self service, and then a hub's
 * favourites, ratings and photos. Each test signs in, or types the credentials itself, and then
 * sends commands to Do and reads the screen text it returns. Files the app writes or reads, such
 * as downloaded bills or a camera photo, sit under the folder in XDG_DATA_HOME. Device input such
 * as the photo and the position is given through environment variables before the step that reads
 * it.
 */
using System;
using System.IO;
using Xunit;

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// The signed-in driver's jobs: sign-in, account, packs, bills, settings, contact, rentals and
    /// AndCharge.
    /// </summary>
    public class DriverTests : AppTest
    {
        public DriverTests(Portal portal) : base(portal)
        {
        }

        [Fact]
        public void SignInRefusesAWrongPasswordThenAsksForTheSubscription()
        {
            // The first try uses a wrong password, so the page must refuse it and stay on the
            // sign-in form.
            var refused = Do("tab Profile", "tap Sign in", "type Username = driver@example.org", "type Password = wrong", "tap Sign in");
            Shows("Invalid username or password.", refused);
            // Only the password is typed again, because the username stays on the form from the
            // first try.
            var choice = Do("type Password = charge-2026", "tap Sign in");
            // A correct sign-in goes on to the subscription choice before the profile appears.
            Shows("== SelectSubscriptionPage ==", choice);
            Shows("SUB-0012", choice);
            // Marking the subscription active leads back to the profile, which now has the
            // driver's menu.
            var profile = Do("toggle Active in the app");
            Shows("[My packs]", profile);
            Shows("Alice Martin", Do("tap My account"));
            // Signing out brings back the sign-in button.
            Shows("[Sign in]", Do("back", "tap Sign out"));
        }

        [Fact]
        public void APackBoughtIsActivatedAndLeavesTheAvailableOnes()
        {
            SignIn();
            var asked = Do("tap My packs", "tap Buy and activate pack");
            // Buying asks for confirmation with the pack's size and price first.
            Shows("Pack 50 kWh for CHF 19.90? [Yes] [No]", asked);
            var packs = Do("answer yes");
            // The new pack starts at zero of its 50 kWh, and the pack still on offer remains
            // listed.
            Shows("0.00 / 50.00 kWh", packs);
            Assert.DoesNotContain("No activated packs", packs);
            Shows("Pack 300 minutes", packs);
        }

        [Fact]
        public void BillsAreListedAndDownloaded()
        {
            SignIn();
            var bills = Do("tap My bills");
            Shows("CHF 6.39", bills);
            Shows("Sent", bills);
            // Picking a bill by its date downloads it.
            Do("pick 30.11.2026");
            var pdf = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "bills", "7001.pdf");
            // A PDF file begins with the text %PDF, so this shows that a real PDF was saved under
            // the bill's id.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        [Fact]
        public void NotificationSettingsAreSaved()
        {
            SignIn();
            Do("tap Notifications", "toggle E-mail at the end", "tap Save", "back");
            // The carriage returns are removed so the match holds on both Windows and Unix line
            // endings; the toggled option must read as on after the page is opened again.
            Shows("E-mail at the end of a charge\n        (on)", Do("tap Notifications").Replace("\r", ""));
        }

        [Fact]
        public void AHelpRequestIsSentAndAnEmptyOneRefused()
        {
            SignIn();
            Shows("ALERT Message sent", Do("tap Contact Move", "pick General", "type Your message = The station does not start", "tap Send"));
            // Sending again with the same topic but no message gets an error, and the form keeps
            // the chosen topic.
            var refused = Do("answer OK", "pick General", "tap Send");
            Shows("ALERT Error", refused);
            Shows("<Topic: General>", refused);
        }

        [Fact]
        public void RentedStationsAndAndChargeCreditAreShown()
        {
            SignIn();
            Shows("CH*MOV*E1004*1", Do("tap Rentals"));
            var credit = Do("back", "tap Bonus and charge");
            Shows("140 km", credit);
            Shows("CHF 25", credit);
        }

        [Fact]
        public void AndChargeIsConnectedOnThePartnersPage()
        {
            // A driver who has no AndCharge link yet, so the partners page offers Connect.
            Do("tab Profile", "tap Sign in", "type Username = newcomer@example.org", "type Password = charge-2026", "tap Sign in");
            Shows("Connect", Do("tap Bonus and charge"));
            // The app reports the opened browser on standard error, so the stream is caught here
            // and restored in finally even if the tap throws.
            var device = new StringWriter();
            var console = Console.Error;
            Console.SetError(device);
            try
            {
                Do("tap Connect");
            }
            finally
            {
                Console.SetError(console);
            }

            // The link carries an eight-character code, the partner name and the driver's contract
            // id.
            Assert.Matches(@"browser opened: http://127\.0\.0\.1:\d+/andcharge/register\?code=\w{8}&partner=Move&driver=CH-MOV-C21", device.ToString());
        }

        [Fact]
        public void ASelfServiceStationIsTakenByScanAndCancelled()
        {
            SignIn();
            // Under the Roam subscription, self service opens the QR scanner for a station to
            // rent.
            Do("tap Select subscription", "tap Roam", "toggle Roam", "tap Self service", "tap Scan a station's QR code");
            Shows("ALERT Error", Do("scan CH*XXX*E9999*1"));
            // After an unknown station fails, a known one gives an offer with its price.
            var offer = Do("answer OK", "scan CH*ROA*E1003*1");
            Shows("CHF 19.00", offer);
            var taken = Do("tap Activate", "back");
            Shows("CH*ROA*E1003*1", taken);
            // Cancelling the rental shows the date on which it was cancelled.
            Shows("Cancelled on", Do("tap Cancel the rental"));
        }
    }

    /// <summary>
    /// What a signed-in driver adds to a hub: favourites, ratings and photos.
    /// </summary>
    public class HubContributionTests : AppTest
    {
        public HubContributionTests(Portal portal) : base(portal)
        {
        }

        /// <summary>
        /// Centres the map on the driver, opens the preview of the Lausanne Gare pin and then its
        /// details page; every test below starts from there.
        /// </summary>
        private string OpenGare() => Do("tab Map", "tap ic_my_location", "pin Lausanne Gare", "tap Lausanne Gare");

        [Fact]
        public void AFavouriteIsAddedToTheList()
        {
            SignIn();
            OpenGare();
            Shows("Added to your favourites", Do("tap Favourites"));
            // The favourites list holds the new hub next to the one the driver already had.
            var favourites = Do("answer OK", "back", "tap ic_favorite_filled");
            Shows("Lausanne Gare", favourites);
            Shows("Ouchy Port", favourites);
        }

        [Fact]
        public void ARatingAndTheConveniencesShowOnTheHub()
        {
            SignIn();
            OpenGare();
            // Without a star, the conveniences are saved all the same.
            Shows("Toilets", Do("tap Information", "tap Add or edit information", "toggle Toilets", "tap Save"));
            // Choosing a star and saving shows the filled star on the hub.
            Shows("(star_solid)", Do("tap Add or edit information", "tap star_regular", "tap Save"));
        }

        [Fact]
        public void APhotoIsTakenOnlyAtTheHubAndThenShown()
        {
            SignIn();
            OpenGare();
            // The first try has no position set at the hub, so the app refuses to take a photo.
            Shows("Photos can only be taken at the station.", Do("tap Information", "tap circle_plus_solid"));

            var photo = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "photo.png");
            // The test writes a small image file for the camera to return.
            File.WriteAllBytes(photo, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
            Environment.SetEnvironmentVariable("MOVE_EVAPP_CAMERA_PHOTO", photo);
            // With the camera's file and a position at the hub set, the second try is accepted and
            // sent.
            Environment.SetEnvironmentVariable("MOVE_EVAPP_POSITION", "46.5167,6.6291");
            Shows("ALERT Photo sent", Do("answer OK", "tap circle_plus_solid", "tap Send for validation"));
            // The photo sent then opens full screen when tapped.
            Shows("== FullScreenImagePage ==", Do("answer OK", "tap photo"));
        }
    }
}
