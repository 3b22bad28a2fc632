/*
 * Lets shared code read the current culture and set a new locale.
 */
using System.Globalization;

namespace Move.EvApp.Mobile.Localization
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);
    }
}
