/*
 * Splits a platform culture name into a language and a region, treating an underscore the same as
 * a dash. "de_CH" becomes "de-CH", with language "de" and region "CH"; "fr" has no dash, so the
 * language is "fr" and the region is empty. Null or empty input throws.
 */
using System;

namespace Move.EvApp.Mobile.Droid
{
    /// <summary>
    /// A platform's culture name, such as "de-CH", split into its language and its region.
    /// </summary>
    public class PlatformCulture
    {
        public PlatformCulture(string platformCultureString)
        {
            if (string.IsNullOrEmpty(platformCultureString))
            {
                throw new ArgumentException("Expected a culture name", nameof(platformCultureString));
            }

            PlatformString = platformCultureString.Replace("_", "-");
            var dashIndex = PlatformString.IndexOf("-", StringComparison.Ordinal);
            // A leading dash, as in "-CH", gives index 0 and fails the test, so the whole string
            // becomes the language.
            LanguageCode = dashIndex > 0 ? PlatformString.Substring(0, dashIndex) : PlatformString;
            LocaleCode = dashIndex > 0 ? PlatformString.Substring(dashIndex + 1) : string.Empty;
        }

        public string PlatformString { get; }

        public string LanguageCode { get; }

        public string LocaleCode { get; }
    }
}
