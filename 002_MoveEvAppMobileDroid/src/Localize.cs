using System.Globalization;
using System.Threading;
using Android.Runtime;
using Move.EvApp.Mobile.Localization;

[assembly: Xamarin.Forms.Dependency(typeof(Move.EvApp.Mobile.Droid.Localize))]
namespace Move.EvApp.Mobile.Droid
{
    /// <summary>
    /// Registered with the Xamarin.Forms DependencyService so shared code can resolve ILocalize on
    /// Android.
    /// </summary>
    public class Localize : ILocalize
    {
        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            var androidLocale = Java.Util.Locale.Default;
            // Java locales print as "en_US"; swapping the underscore gives the "en-US" form
            // CultureInfo accepts.
            var netLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-"));

            try
            {
                return new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException)
            {
                // Second try uses only the language part, so "xx-YY" falls back to "xx" before
                // giving up on English.
                try
                {
                    var fallback = ToDotnetFallbackLanguage(new PlatformCulture(netLanguage));
                    return new CultureInfo(fallback);
                }
                catch (CultureNotFoundException)
                {
                    return new CultureInfo("en");
                }
            }
        }

        /// <summary>
        /// Maps Android locale names that .NET rejects or spells differently; anything else passes
        /// through unchanged.
        /// </summary>
        private string AndroidToDotnetLanguage(string androidLanguage)
        {
            var netLanguage = androidLanguage;

            switch (androidLanguage)
            {
                case "ms-BN":// "Malaysian (Brunei)" not supported .NET culture
                case "ms-MY":// "Malaysian (Malaysia)" not supported .NET culture
                case "ms-SG":// "Malaysian (Singapore)" not supported .NET culture
                    netLanguage = "ms"; // closest supported
                    break;
                case "in-ID": // "Indonesian (Indonesia)" has different code in  .NET
                    netLanguage = "id-ID"; // correct code for .NET
                    break;
                case "gsw-CH": // "Schwiizertüütsch (Swiss German)" not supported .NET culture
                    netLanguage = "de-CH"; // closest supported
                    break;
            }

            return netLanguage;
        }

        /// <summary>
        /// Only "gsw" is remapped; every other language code is returned as is.
        /// </summary>
        private string ToDotnetFallbackLanguage(PlatformCulture platCulture)
        {
            var netLanguage = platCulture.LanguageCode; // use the first part of the identifier (two chars, usually);

            switch (platCulture.LanguageCode)
            {
                case "gsw":
                    netLanguage = "de-CH"; // equivalent to German (Switzerland) for this app
                    break;
            }

            return netLanguage;
        }
    }
}
