/*
 * Enumerates four pages, each tagged with a localized description key and an icon resource name,
 * with Views as the localization type.
 */
using Move.EvApp.Shared.Attributes;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Mobile.Views
{
    [LocalizedResourceAttribute(typeof(Shared.Localization.Views))]
    public enum PageIdentifier
    {
        [LocalizedDescriptionAttribute("Mobile_Tab_Map")]
        [ResourceAttribute("ic_map")]
        MapPage,
        [LocalizedDescriptionAttribute("Mobile_Tab_Profile")]
        [ResourceAttribute("ic_person")]
        DriverPage,
        [LocalizedDescriptionAttribute("Mobile_Tab_Borne")]
        [ResourceAttribute("ic_ev_station")]
        ScanPage,
        [LocalizedDescriptionAttribute("Mobile_Tab_Transactions")]
        [ResourceAttribute("ic_charge_outline")]
        TransactionsPage
    }
}
