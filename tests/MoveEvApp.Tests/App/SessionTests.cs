using Xunit;

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// A portal whose access tokens hold five seconds.
    /// </summary>
    public class ShortTokenPortal : Portal
    {
        public ShortTokenPortal() : base("--TokenLifetimeSeconds 5")
        {
        }
    }

    /// <summary>
    /// The session outlives its access tokens by refreshing them.
    /// </summary>
    public class SessionRefreshTests : AppTest, IClassFixture<ShortTokenPortal>
    {
        public SessionRefreshTests(ShortTokenPortal portal) : base(portal)
        {
        }

        [Fact]
        public void TheSessionGoesOnAfterItsTokenRunsOut()
        {
            SignIn();
            Shows("Alice Martin", Do("wait 6000", "tap My account"));
        }
    }

    /// <summary>
    /// A session that the portal no longer knows ends with a word to the driver.
    /// </summary>
    public class SessionExpiryTests : AppTest
    {
        private readonly Portal _portal;

        public SessionExpiryTests(Portal portal) : base(portal) => _portal = portal;

        [Fact]
        public void AForgottenSessionSignsTheDriverOut()
        {
            SignIn();
            _portal.Restart();
            Shows("ALERT Session expired", Do("tap My account"));
        }
    }
}
