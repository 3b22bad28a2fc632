/*
 * Picks the rental product name that matches the binding culture's two-letter language code,
 * supporting French, English, Italian and German.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V4;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class RentalProductNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is RentalProductDTO rentalProduct)
            {
                // The region is ignored, so "de-CH" and "de-DE" both return NameDe. Any other
                // language, or a value that is not a RentalProductDTO, returns null.
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "fr":
                        return rentalProduct.NameFr;
                    case "en":
                        return rentalProduct.NameEn;
                    case "it":
                        return rentalProduct.NameIt;
                    case "de":
                        return rentalProduct.NameDe;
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
