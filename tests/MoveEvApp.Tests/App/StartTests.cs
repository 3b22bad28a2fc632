/*
 * Checks what the Android head gives the app at start: the default application with its four tabs,
 * the other flavours chosen by a device setting, the switch to the integration stage, and small
 * head services. Flavours are chosen through the FlavourActivity.Setting environment variable
 * followed by Restart, and the variable is cleared in finally so later tests start the default
 * flavour. The rest builds head classes directly, such as the icon renderer, the asset-name
 * builder and Localize, and gives them their input.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Util;
using AndroidDevice;
using Move.EvApp.Mobile;
using Move.EvApp.Mobile.Droid;
using Move.EvApp.Mobile.Droid.Renderers;
using Move.EvApp.Mobile.Empty;
using Move.EvApp.Mobile.Renderers;
using BundleCreator = Move.EvApp.Mobile.Droid.BundleCreator;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;
using Xunit;

namespace MoveEvApp.Tests.App
{
    /// <summary>
    /// The program's start: the Android head, the flavours, and what the head gives the app.
    /// </summary>
    public class StartTests : AppTest
    {
        public StartTests(Portal portal) : base(portal)
        {
        }

        [Fact]
        public void TheHeadStartsTheMapWithItsFourTabs()
        {
            // The default flavour's main page is the tabbed MainPage.
            var tabs = Assert.IsType<MainPage>(Phone.Application.MainPage);
            Assert.IsType<PriroRix>(Phone.Application);
            Assert.Equal(new[] { "Map", "Station", "Transactions", "Profile" }, tabs.Children.Select(c => c.Title));
            Shows("== Map ==", Do("show"));
            Shows("*Profile*", Do("tab Profile"));
        }

        [Fact]
        public void TheOtherFlavoursStartFromTheDeviceSetting()
        {
            try
            {
                Environment.SetEnvironmentVariable(FlavourActivity.Setting, "SigApp");
                Restart();
                Assert.IsType<SigApp>(Phone.Application);
                // The flavour's resources use the same primary colour as the shared app.
                Assert.Equal((Color)Phone.Application.Resources["Primary"], Move.EvApp.Mobile.App.Primary);
                Shows("tabs: *Map* | Station | Transactions | Profile", Do("show"));

                Environment.SetEnvironmentVariable(FlavourActivity.Setting, "EmptyApp");
                Restart();
                // The empty flavour shows a single page instead of the tabs.
                Assert.IsType<EmptyPage>(Phone.Application.MainPage);
                Shows("Website", Do("show"));
                // Once shown, the page keeps its way to the driver's page.
                Assert.Equal("Settings", Assert.Single(Phone.Application.MainPage.ToolbarItems).Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable(FlavourActivity.Setting, null);
            }
        }

        [Fact]
        public void TheAboutPageSwitchesToTheIntegrationStage()
        {
            // A tap on the logo on the About page switches to the integration stage and shows it;
            // a second tap switches it back.
            Shows("INT", Do("tab Profile", "tap Move", "tap moveTransparent"));
            Assert.DoesNotContain("INT", Do("tap moveTransparent"));
        }

        [Fact]
        public void AnIconLeftByItsViewIsNotDrawn()
        {
            var renderer = new IconViewRenderer();
            renderer.SetElement(new IconView { Source = "ic_star" });
            // Clearing the element after one was set must not throw.
            Assert.Null(Record.Exception(() => renderer.SetElement(null)));
        }

        [Theory]
        [InlineData(DisplayMetricsDensity.Low, "drawable-mdpi/logo_mdpi.png")]
        [InlineData(DisplayMetricsDensity.Xhigh, "drawable-xhdpi/logo_xhdpi.png")]
        [InlineData((DisplayMetricsDensity)213, "drawable-xxhdpi/logo_xxhdpi.png")]
        public void AssetsFollowTheScreenDensity(DisplayMetricsDensity density, string asset) =>
            Assert.Equal(asset, new BundleCreator(new DisplayMetrics { DensityDpi = density }).GetAssetName("logo_"));

        /// <summary>
        /// A Swiss French culture is kept as it is, Swiss German becomes de-CH, and Malay of
        /// Malaysia falls back to the neutral "ms".
        /// </summary>
        [Theory]
        [InlineData("fr-CH", "fr-CH")]
        [InlineData("gsw-CH", "de-CH")]
        [InlineData("ms-MY", "ms")]
        public void TheDeviceLanguageBecomesACulture(string device, string culture)
        {
            // The thread's UI culture is saved and restored in finally so that later tests keep
            // their culture.
            var before = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(device);
            try
            {
                Assert.Equal(culture, new Localize().GetCurrentCultureInfo().Name);
            }
            finally
            {
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
