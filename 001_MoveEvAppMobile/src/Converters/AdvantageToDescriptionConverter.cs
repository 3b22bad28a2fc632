/*
 * Picks an advantage pack's description in the language of the binding's culture. Its two-letter
 * ISO code selects the French, English, Italian or German field. Any other language, and any value
 * that is not an advantage pack, gives null; there is no fallback language.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class AdvantageToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Prüfen ob ein Advantage übergeben wurde
            if (value is AdvantagePackDTO dto)
            {
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "fr":
                        return dto.DescriptionFR;
                    case "en":
                        return dto.DescriptionEN;
                    case "it":
                        return dto.DescriptionIT;
                    case "de":
                        return dto.DescriptionDE;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
