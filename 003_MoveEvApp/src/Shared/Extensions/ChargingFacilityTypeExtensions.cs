/*
 * Sorts charging facility types into speed classes and into a power order for display. The
 * sequence form of GetSpeed maps each type through the single-value GetSpeed, then keeps the class
 * with the largest underlying integer using GetBiggest from EnumExtensions. Both OrderByPower
 * overloads sort ascending on the private GetPowerIndex, where DcGt50KW ranks 0, so the strongest
 * named types come first. GetAvailableChargingFacilityTypes returns a new array on every call, so
 * callers may change it freely.
 */
namespace Move.EvApp.Shared.Extensions
{
    using DTOs.Enums;
    using System.Collections.Generic;
    using System.Linq;

    public static class ChargingFacilityTypeExtensions
    {
        public static ChargingSpeed GetSpeed(this IEnumerable<ChargingFacilityType> chargingFacilityTypes)
        {
            // An empty sequence yields Medium rather than the enum default. A null sequence makes
            // Any throw ArgumentNullException.
            if (!chargingFacilityTypes.Any())
                return ChargingSpeed.Medium;

            // GetBiggest sorts by the int value of each ChargingSpeed. The result is whichever
            // class has the largest underlying number.
            return chargingFacilityTypes.GetBiggest(cft => cft.GetSpeed());
        }

        public static ChargingSpeed GetSpeed(this ChargingFacilityType chargingFacilityType)
        {
            switch (chargingFacilityType)
            {
                case ChargingFacilityType.Unspecified:
                case ChargingFacilityType.Phase200le16A:
                case ChargingFacilityType.Phase200le32A:
                case ChargingFacilityType.Phase200gt32A:
                case ChargingFacilityType.Phase380le16A:
                case ChargingFacilityType.Phase380le32A:
                case ChargingFacilityType.DcLe20KW:
                    return ChargingSpeed.Slow;
                case ChargingFacilityType.Phase380le63A:
                case ChargingFacilityType.DcLe50KW:
                    return ChargingSpeed.Medium;
                case ChargingFacilityType.DcGt50KW:
                    return ChargingSpeed.Fast;
                // Every type not listed above falls here and is VerySlow, such as Phase100le10A,
                // Phase100le16A and Phase200le10A. Unspecified is listed above, so it is Slow.
                default:
                    return ChargingSpeed.VerySlow;
            }
        }

        public static ChargingFacilityType[] GetAvailableChargingFacilityTypes()
        {
            // Unspecified is left out of the list.
            return new[]
            {
                ChargingFacilityType.Phase100le10A,
                ChargingFacilityType.Phase100le16A,
                ChargingFacilityType.Phase200le10A,
                ChargingFacilityType.Phase200le16A,
                ChargingFacilityType.Phase200le32A,
                ChargingFacilityType.Phase200gt32A,
                ChargingFacilityType.Phase380le16A,
                ChargingFacilityType.Phase380le32A,
                ChargingFacilityType.Phase380le63A,
                ChargingFacilityType.DcLe20KW,
                ChargingFacilityType.DcLe50KW,
                ChargingFacilityType.DcGt50KW
            };
        }

        /// <summary>
        /// OrderBy is deferred and stable. Items whose selected types share an index keep their
        /// input order.
        /// </summary>
        public static IOrderedEnumerable<T> OrderByPower<T>(this IEnumerable<T> items, System.Func<T, ChargingFacilityType> selector)
        {
            return items.OrderBy(e => selector(e).GetPowerIndex());
        }

        public static IOrderedEnumerable<ChargingFacilityType> OrderByPower(this IEnumerable<ChargingFacilityType> chargingFacilityTypes)
        {
            return chargingFacilityTypes.OrderBy(facilityType => facilityType.GetPowerIndex());
        }

        /// <summary>
        /// The six named types get indexes 5 down to 0. Every other type gets 1000 minus its enum
        /// value: a value of 3 gives 997. Such types sort after all named ones as long as their
        /// value is below 995. Among themselves, a higher enum value sorts earlier.
        /// </summary>
        private static int GetPowerIndex(this ChargingFacilityType facilityType)
        {
            switch (facilityType)
            {
                case ChargingFacilityType.Phase380le16A:
                    return 5;
                case ChargingFacilityType.Phase380le32A:
                    return 4;
                case ChargingFacilityType.DcLe20KW:
                    return 3;
                case ChargingFacilityType.Phase380le63A:
                    return 2;
                case ChargingFacilityType.DcLe50KW:
                    return 1;
                case ChargingFacilityType.DcGt50KW:
                    return 0;
                default:
                    return 1000 - (int)facilityType;
            }
        }
    }
}
