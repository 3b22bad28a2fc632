/*
 * Maps a subscription to true only when its nullable Active flag is true; a null flag gives false.
 */
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Whether a subscription is active.
    /// </summary>
    public class IsSubscriptionActiveConverter : BaseConverterOneWay<SubscriptionDTO, bool>
    {
        public override bool ConvertFrom(SubscriptionDTO value, CultureInfo culture) => value.Active == true;
    }
}
