using Move.EvApp.Shared.Localization;
using Move.EvApp.Shared.ValueTypes;
using System.Globalization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    public class ConvenienceTypeConverter : BaseConverterOneWay<ConvenienceRating, string>
    {
        public override string DefaultConvertReturnValue { get; set; }
        public override string DefaultConvertBackReturnValue { get; set; }

        /// <summary>
        /// The first flag set wins, in the order card, cash, gastronomy, free parking, roofed; if
        /// none is set the result is Locked.
        /// </summary>
        public override string ConvertFrom(ConvenienceRating value, CultureInfo culture)
        {
            return value.IsCard
                       ? Conveniences.Card
                       : value.IsCash
                       ? Conveniences.Cash
                       : value.IsGastronomy
                       ? Conveniences.Gastronomy
                       : value.IsFreeparking
                       ? Conveniences.Freeparking
                       : value.IsRoofed
                       ? Conveniences.Roofed
                       : Conveniences.Locked;
        }
    }
}
