using System.Globalization;
using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// How an activated pack renews: automatically or not at all.
    /// </summary>
    public class PackRenewalNameConverter : BaseConverterOneWay<ActivatedActivationPackDTO, string>
    {
        public override string ConvertFrom(ActivatedActivationPackDTO value, CultureInfo culture) =>
            value.Autorenewed == true ? Views.Pack_Autorenewed : Views.Pack_NotRenewed;
    }
}
