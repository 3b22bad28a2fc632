/*
 * Names the electrical supply of a charging point: single-phase AC, three-phase AC or DC, with 0
 * for unspecified.
 */
namespace Move.EvApp.Shared.DTOs.Enums
{
    public enum PowerType
    {
        Unspecified = 0,
        AC1Phase = 10,
        AC3Phase = 20,
        DC = 30
    }
}
