/*
 * Opts a page into the iOS safe area so its content stays clear of the notch, using the iOS
 * platform-specific configuration API.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Move.EvApp.Mobile.Extensions
{
    public static class NotchExtensions
    {
        public static void LoadNotch(this ContentPage contentPage)
        {
            contentPage.On<iOS>().SetUseSafeArea(true);
        }
    }
}
