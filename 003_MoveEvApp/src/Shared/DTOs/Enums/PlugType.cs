/*
 * Lists the plug kinds a charging point can offer, each tied to a localized title key and, for
 * some, to an icon resource name. Values are explicit and spaced by ten from 0 to 180, so
 * reordering the members does not change them.
 */
using System.ComponentModel.DataAnnotations;
using Move.EvApp.Shared.Attributes;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Shared.DTOs.Enums
{
    /// <summary>
    /// Names the Enums resource class in which the LocalizedDescription keys below are looked up.
    /// </summary>
    [LocalizedResource(typeof(Move.EvApp.Shared.Localization.Enums))]
    public enum PlugType
    {
        /// <summary>
        /// Unspecified is 0, the default value of a PlugType field that was never set.
        /// </summary>
        [LocalizedDescription("PlugType_Unspecified_Title")] Unspecified = 0,
        [LocalizedDescription("PlugType_SmallPaddleInductive_Title")] SmallPaddleInductive = 10,
        [LocalizedDescription("PlugType_LargePaddleInductive_Title")] LargePaddleInductive = 20,
        [LocalizedDescription("PlugType_AVCONConnector_Title")] AVCONConnector = 30,
        [LocalizedDescription("PlugType_TeslaConnector_Title")] TeslaConnector = 40,
        [LocalizedDescription("PlugType_NEMA520_Title")] NEMA520 = 50,
        [LocalizedDescription("PlugType_TypeEFrenchStandard_Title")] TypeEFrenchStandard = 60,
        /// <summary>
        /// Six members carry a Resource attribute naming an icon; the other thirteen carry none.
        /// </summary>
        [LocalizedDescription("PlugType_TypeFSchuko_Title"), Resource("ic_CEE7_T4")] TypeFSchuko = 70,
        [LocalizedDescription("PlugType_TypeGBritishStandard_Title")] TypeGBritishStandard = 80,
        [LocalizedDescription("PlugType_TypeJSwissStandard_Title")] TypeJSwissStandard = 90,
        [LocalizedDescription("PlugType_Type1ConnectorCableAttached_Title"), Resource("ic_Type_1_Connector_Cable_Attached")] Type1ConnectorCableAttached = 100,
        [LocalizedDescription("PlugType_Type2Outlet_Title"), Resource("ic_Type_2_Outlet")] Type2Outlet = 110,
        [LocalizedDescription("PlugType_Type2ConnectorCableAttached_Title"), Resource("ic_Type_2_Connector_Cable_Attached")] Type2ConnectorCableAttached = 120,
        [LocalizedDescription("PlugType_Type3Outlet_Title")] Type3Outlet = 130,
        [LocalizedDescription("PlugType_IEC60309SinglePhase_Title")] IEC60309SinglePhase = 140,
        [LocalizedDescription("PlugType_IEC60309ThreePhase_Title")] IEC60309ThreePhase = 150,
        [LocalizedDescription("PlugType_CCSCombo2PlugCableAttached_Title"), Resource("ic_CCS_Combo_2_Plug_Cable_Attached")] CCSCombo2PlugCableAttached = 160,
        [LocalizedDescription("PlugType_CCSCombo1PlugCableAttached_Title")] CCSCombo1PlugCableAttached = 170,
        [LocalizedDescription("PlugType_CHAdeMO_Title"), Resource("ic_CHAdeMO")] CHAdeMO = 180
    }
}
