/*
 * Turns a consumption advantage pack into a display line for a Xamarin.Forms binding. An UNLIMITED
 * unit gives the fixed localized unlimited text. Any other pack goes through a localized format
 * string with three arguments: the consumed amount, the limit and the unit label, each built from
 * the same unit. A value that is not such a pack binds to null, and converting back throws.
 */
using System;
using System.Globalization;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class AdvantageConsumptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Prüfen ob ein Advantage übergeben wurde
            if (value is ConsumptionAdvantagePackDTO dto)
            {
                // If no limit is set, return unlimited
                if (dto.AdvantageUnit == ConsumptionAdvantagePackDTOAdvantageUnit.UNLIMITED)
                {
                    return string.Format(Views.Consumption_Advantage_Unlimited);
                }

                // Argument 0 comes from GetConsumption. Argument 1 is the limit: with two decimals
                // for KWH, so 12.5 shows as 12.50 in the current culture's notation, and in its
                // default form for any other unit. Argument 2 comes from GetUnit. If the unit is
                // null, or is neither KWH nor MIN, both helpers return empty strings and only the
                // limit is filled in.
                return string.Format(Views.Consumption_Advantage_Format, GetConsumption(dto), dto.AdvantageUnit == ConsumptionAdvantagePackDTOAdvantageUnit.KWH ? string.Format("{0:F2}", dto.LimitAdvantage) : string.Format("{0}", dto.LimitAdvantage), GetUnit(dto?.AdvantageUnit));
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static string GetConsumption(ConsumptionAdvantagePackDTO dto)
        {
            // A missing unit or a missing consumption gives an empty string, so the format slot
            // stays blank instead of failing.
            if (dto.AdvantageUnit == null || dto.Consumption == null)
            {
                return string.Empty;
            }

            switch (dto.AdvantageUnit)
            {
                case ConsumptionAdvantagePackDTOAdvantageUnit.KWH:
                    // Kilowatt-hours get two decimals, so 3.456 shows as 3.46. Minutes are shown
                    // as plain ToString output.
                    return dto.Consumption == null ? string.Empty : string.Format("{0:F2}", dto.Consumption);

                case ConsumptionAdvantagePackDTOAdvantageUnit.MIN:
                    return dto.Consumption == null ? string.Empty : dto.Consumption.ToString();

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps the unit to its localized label from the Enums resources. Null and any unit other
        /// than KWH or MIN give an empty string.
        /// </summary>
        private static string GetUnit(ConsumptionAdvantagePackDTOAdvantageUnit? unit)
        {
            if (unit == null)
            {
                return string.Empty;
            }

            switch (unit)
            {
                case ConsumptionAdvantagePackDTOAdvantageUnit.KWH:
                    return Enums.ConsumptionAdvantagePackDTOAdvantageUnit_KWH;
                case ConsumptionAdvantagePackDTOAdvantageUnit.MIN:
                    return Enums.ConsumptionAdvantagePackDTOAdvantageUnit_MIN;
                default:
                    return string.Empty;
            }
        }
    }
}
