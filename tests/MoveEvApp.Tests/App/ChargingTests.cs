/*
 * Drives the signed-in app through one charge at a known station, and then the cases around it: an
 * unknown id, an id typed by hand, a private station and a past session's details. Each step
 * passes text commands to Do and checks the screen text it returns with Shows or Assert. Two tests
 * stop the injected Portal so that requests fail, and they restart it in a finally block so the
 * tests after them find it running again.
 */
using Xunit;

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// Charging: a scanned station starts a session, which the transactions list then stops.
    /// </summary>
    public class ChargingTests : AppTest
    {
        private readonly Portal _portal;

        public ChargingTests(Portal portal) : base(portal) => _portal = portal;

        [Fact]
        public void AScannedStationChargesUntilStopped()
        {
            SignIn();
            // Every charge here uses station CH*MOV*E1001*1, and its summary must show the price
            // before the driver agrees to charge.
            var summary = Do("tab Station", "scan CH*MOV*E1001*1");
            Shows("== ActivationSummaryPage ==", summary);
            Shows("CHF 0.45", summary);

            var starting = Do("tap Yes");
            // Right after Yes the screen may show one of the two progress texts, but never both at
            // once.
            Assert.False(starting.Contains("Authorizing") && starting.Contains("Starting"), starting);
            // The wait gives the session time to start, after which the app is on the transactions
            // list with the station and its stop button.
            var running = Do("wait 4500");
            Shows("*Transactions*", running);
            Shows("CH*MOV*E1001*1", running);
            Shows("[Stop charging]", running);

            Shows("== DeactivationSummaryPage ==", Do("tap Stop charging"));
            var ended = Do("tap Yes", "wait 4500");
            Shows("Thank you for charging with us", ended);
            // Once the charge has ended, the list reached by the back button no longer offers a
            // stop button.
            Assert.DoesNotContain("[Stop charging]", Do("tap Back to the sessions"));

            // A second charge: the driver says whether a running session still runs, and "No"
            // cancels it.
            Shows("[Stop charging]", Do("tab Station", "scan CH*MOV*E1001*1", "tap Yes", "wait 4500"));
            // Picking a running session asks whether it still runs: "yes" keeps its stop button,
            // and "No" cancels the session so that the button goes.
            Shows("Is the session still running? [Yes] [No]", Do("pick CH*MOV*E1001*1"));
            Shows("[Stop charging]", Do("answer yes"));
            Assert.DoesNotContain("[Stop charging]", Do("pick CH*MOV*E1001*1", "answer No"));
        }

        [Fact]
        public void TheLegendsExplainTheSessions() =>
            Shows("(paid_by_pack)", Do("tab Transactions", "tap Legends"));

        [Fact]
        public void AnUnknownStationIsRefused()
        {
            SignIn();
            var refused = Do("tab Station", "scan CH*XXX*E9999*1");
            Shows("ALERT Error: Request Entity Not Found", refused);
            // Confirming the alert returns to the station tab, so the driver can scan again.
            Shows("== Station ==", Do("answer OK"));
        }

        [Fact]
        public void AStationIdTypedByHandIsCheckedFirst()
        {
            SignIn();
            Shows("PROMPT EVSE id", Do("tab Station", "tap ic_keyboard"));
            // Text that is not shaped like an EVSE id gets an alert.
            Shows("ALERT Invalid EVSE id", Do("answer hello"));
            // A cancelled prompt leaves the camera scanning.
            Shows("== ActivationSummaryPage ==", Do("answer OK", "tap ic_keyboard", "answer Cancel", "scan CH*MOV*E1001*1"));
            Shows("== ActivationSummaryPage ==", Do("back", "tap ic_keyboard", "answer CH*MOV*E1001*1"));
        }

        [Fact]
        public void APrivateStationAsksForAccessFirst()
        {
            SignIn();
            // Switches to the Roam subscription, under which E1004 shows an access request instead
            // of a start.
            Do("tap Select subscription", "tap Roam", "toggle Roam");
            Shows("[Ask for access]", Do("tab Station", "scan CH*MOV*E1004*1"));
            Shows("is pending", Do("tap Ask for access"));
        }

        [Fact]
        public void APastSessionShowsItsDetails()
        {
            SignIn();
            var details = Do("tab Transactions", "pick CH*MOV*E1002*1");
            Shows("90 minutes", details);
            Shows("CHF 6.39", details);

            // Details that could not come leave the bill button without a bill to fetch.
            Do("back");
            // The portal is stopped only after going back, so that the next pick is the request
            // that fails.
            _portal.Stop();
            try
            {
                Shows("ALERT Error", Do("pick CH*MOV*E1002*1"));
                // After the failed details, opening the bills raises no further alert.
                Assert.DoesNotContain("ALERT", Do("answer OK", "tap My bills"));
            }
            finally
            {
                _portal.Restart();
            }
        }
    }
}
