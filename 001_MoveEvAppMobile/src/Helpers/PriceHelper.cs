using Move.EvApp.Shared.Localization;
using System;

namespace Move.EvApp.Mobile.Helpers
{
    public static class PriceHelper
    {
        public static string NoPrice = "-";

        public static string ToPriceFormat(this double? price)
        {
            if (!price.HasValue)
            {
                return NoPrice;
            }

            // Always two decimals after the localized currency title, e.g. 3.5 gives "<title>
            // 3.50".
            return $"{Enums.PriceUnit_CHF_Title} {price.Value:0.00}";
        }

        /// <summary>
        /// Rounds up to the next 0.05; null counts as 0. E.g. 1.21 / 0.05 = 24.2, ceiling 25, times
        /// 0.05 gives 1.25. The quotient is first rounded to nine decimals, so a price of 3 x 0.05,
        /// which comes out a hair above 0.15, stays 0.15.
        /// </summary>
        public static double RoundPriceToFifth(double? price)
        {
            return (int)Math.Ceiling(Math.Round(price.GetValueOrDefault() / 0.05, 9)) * 0.05;
        }
    }
}
