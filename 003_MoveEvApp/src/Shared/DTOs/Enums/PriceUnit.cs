/*
 * Currency units for prices; CHF, valued 10, is the sole member, so the default 0 matches no named
 * member.
 */
using Move.EvApp.Shared.Attributes;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Enums
{
    [LocalizedResource(typeof(Move.EvApp.Shared.Localization.Enums))]
    public enum PriceUnit
    {
        [LocalizedDescription("PriceUnit_CHF_Title")] CHF = 10
    }
}
