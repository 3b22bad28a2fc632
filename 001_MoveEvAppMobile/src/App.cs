using System;
using Xamarin.Forms;

namespace Move.EvApp.Mobile
{
    /// <summary>
    /// What every flavour of the application shares: its start and the colours of its resources.
    /// </summary>
    public abstract class App
    {
        public const string ANALYTICS_EVENT_TRY_BUY_AND_ACTIVATE_PACK = "TryBuyAndActivatePack";

        public static Color Primary { get; private set; }
        public static Color Secondary { get; private set; }
        public static Color PrimaryBackground { get; private set; }
        public static Color NavBarColor { get; private set; }
        public static Color NavBarTextColor { get; private set; }

        /// <summary>
        /// Keeps the platform's bundle and the flavour's colours, then makes its first page.
        /// </summary>
        public static Page Start(IBundle bundle, ResourceDictionary resources, Func<Page> createMainPage)
        {
            BundleCreator.Current = bundle;
            Primary = (Color)resources[nameof(Primary)];
            Secondary = (Color)resources[nameof(Secondary)];
            PrimaryBackground = (Color)resources[nameof(PrimaryBackground)];
            NavBarColor = (Color)resources[nameof(NavBarColor)];
            NavBarTextColor = (Color)resources[nameof(NavBarTextColor)];
            return createMainPage();
        }

        public static class Analytics
        {
            public static void TrackEvent(string name) => Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name);
        }
    }
}
