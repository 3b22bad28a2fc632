/*
 * Status codes whose user-facing text comes from the shared Enums resource. The enum names the
 * resource type once, and each member names its own resource key. Members carry no explicit
 * values, so each underlying integer is its position in the list, not the code in its name.
 */
using Move.EvApp.Shared.Attributes;
using Move.EvApp.Shared.Localization;
namespace Move.EvApp.Mobile.Models
{
    /// <summary>
    /// Each member's description key is written with nameof, so renaming or removing an Enums entry
    /// fails at compile time rather than at lookup.
    /// </summary>
    [LocalizedResource(typeof(Enums))]
    public enum StatusCode
    {
        [LocalizedDescription(nameof(Enums.Status_Code_000))]
        SC_000,
        [LocalizedDescription(nameof(Enums.Status_Code_017))]
        SC_017,
        [LocalizedDescription(nameof(Enums.Status_Code_018))]
        SC_018,
        [LocalizedDescription(nameof(Enums.Status_Code_019))]
        SC_019,
        /// <summary>
        /// Implicit numbering gives SC_000=0, SC_017=1, SC_018=2, SC_019=3, SC_002=4, SC_001=5.
        /// Inserting or reordering members shifts every later value.
        /// </summary>
        [LocalizedDescription(nameof(Enums.Status_Code_002))]
        SC_002,
        [LocalizedDescription(nameof(Enums.Status_Code_001))]
        SC_001,
        [LocalizedDescription(nameof(Enums.Status_Code_005))]
        SC_005,
        [LocalizedDescription(nameof(Enums.Status_Code_101))]
        SC_101,
        [LocalizedDescription(nameof(Enums.Status_Code_200))]
        SC_200,
        [LocalizedDescription(nameof(Enums.Status_Code_201))]
        SC_201,
        [LocalizedDescription(nameof(Enums.Status_Code_202))]
        SC_202,
        [LocalizedDescription(nameof(Enums.Status_Code_203))]
        SC_203,
        [LocalizedDescription(nameof(Enums.Status_Code_204))]
        SC_204,
        [LocalizedDescription(nameof(Enums.Status_Code_501))]
        SC_501,
        [LocalizedDescription(nameof(Enums.Status_Code_510))]
        SC_510,
        [LocalizedDescription(nameof(Enums.Status_Code_601))]
        SC_601,
        [LocalizedDescription(nameof(Enums.Status_Code_602))]
        SC_602,
        [LocalizedDescription(nameof(Enums.Status_Code_603))]
        SC_603,
        [LocalizedDescription(nameof(Enums.Status_Code_604))]
        SC_604,
        [LocalizedDescription(nameof(Enums.Status_Code_700))]
        SC_700,
        [LocalizedDescription(nameof(Enums.Status_Code_701))]
        SC_701
    }
}
