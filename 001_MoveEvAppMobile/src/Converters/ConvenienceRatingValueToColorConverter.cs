/*
 * Maps a convenience rating to a traffic-light color: red up to 0.5, orange up to 0.69, green up
 * to 1, and the app's LightTextColor resource above 1. Failures fall back to
 * DefaultConvertReturnValue.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ConvenienceRatingValueToColorConverter : BaseConverterOneWay<float, Color>
    {
        public override Color DefaultConvertReturnValue { get; set; }

        public override Color ConvertFrom(float value, CultureInfo culture)
        {
            try
            {
                // The arms are tested in order, so 0.6 skips red and lands on orange. NaN matches
                // no relational pattern, so it falls through to the resource lookup.
                return value switch
                {
                    <= 0.5f => Color.Red,
                    <= 0.69f => Color.Orange,
                    <= 1f => Color.Green,
                    _ => (Color)Application.Current.Resources["LightTextColor"],
                };
            }
            catch (NullReferenceException)
            {
                // A null Application.Current ends here. A missing resource key reaches the general
                // catch below, which also returns the default.
                return DefaultConvertReturnValue;
            }
            catch (Exception)
            {
                return DefaultConvertReturnValue;
            }

        }
    }
}
