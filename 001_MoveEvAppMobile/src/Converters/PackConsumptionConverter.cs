using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// How much of a pack's advantage is used, from 0 to 1; an unlimited one shows as unused.
    /// </summary>
    public class PackConsumptionConverter : BaseConverterOneWay<ConsumptionAdvantagePackDTO, double>
    {
        public override double ConvertFrom(ConsumptionAdvantagePackDTO value, CultureInfo culture) =>
            value.LimitAdvantage > 0 ? Math.Min(1, (value.Consumption ?? 0) / value.LimitAdvantage.Value) : 0;
    }
}
