/*
 * Packs a set of plug types into an int bit mask and unpacks it again, using each type's position
 * in EnumExtensions.GetValues as its bit index. Both lookup tables are built once from that same
 * sequence, so the two directions agree.
 */
using System.Collections.Generic;
using System.Linq;
using Move.EvApp.Shared.DTOs.Enums;

namespace Move.EvApp.Shared.Extensions
{
    public static class PlugTypeExtensions
    {
        private static readonly Dictionary<PlugType, int> _idxByPlugTypes =
            EnumExtensions.GetValues<PlugType>().Select((e, i) => new { e, i }).ToDictionary(c => c.e, c => c.i);
        
        private static readonly Dictionary<int, PlugType> _plugTypesByIdx =
            EnumExtensions.GetValues<PlugType>().Select((e, i) => new { e, i }).ToDictionary(c => c.i, c => c.e);

        public static PlugType[] GetAvailablePlugTypes() =>
            new[]
            {
                PlugType.CCSCombo2PlugCableAttached,
                PlugType.Type1ConnectorCableAttached,
                PlugType.Type2ConnectorCableAttached,
                PlugType.Type2Outlet,
                PlugType.CHAdeMO,
                PlugType.TypeFSchuko
            };

        public static int ComputeAsFlags(this IEnumerable<PlugType> items) =>
            items.Select(p => 1 << _idxByPlugTypes[p]).Sum();

        public static IEnumerable<PlugType> ExtractPlugTypes(this int plugTypesAsFlag)
        {
            // Cast to uint so that a set top bit still compares as greater than zero and is read;
            // as a signed int the value would be negative and the loop would not start.
            var crtValue = (uint) plugTypesAsFlag;
            var idx = 0;
            // Example: 5 (binary 101) yields the types at index 0 and index 2, then the value
            // reaches 0 and the loop ends.
            while (crtValue > 0)
            {
                if ((crtValue & 1) == 1)
                {
                    yield return _plugTypesByIdx[idx];
                }

                crtValue >>= 1;
                idx++;
            }
        }
    }
}
