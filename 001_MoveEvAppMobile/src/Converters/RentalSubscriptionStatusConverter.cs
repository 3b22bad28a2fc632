using System.Globalization;
using Move.EvApp.Generated.Portal.V4;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Whether a rental can be used to charge: it is active.
    /// </summary>
    public class RentalSubscriptionStatusConverter : BaseConverterOneWay<RentalSubscriptionStatusDTO, bool>
    {
        public override bool ConvertFrom(RentalSubscriptionStatusDTO value, CultureInfo culture) => value == RentalSubscriptionStatusDTO.ACTIVE;
    }
}
