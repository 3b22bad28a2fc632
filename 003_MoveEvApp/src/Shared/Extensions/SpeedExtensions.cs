/*
 * Converts between the charging speed and the speed shown to users; values of either enum not
 * listed in a switch default to Medium.
 */
using Move.EvApp.Shared.DTOs.Enums;

namespace Move.EvApp.Shared.Extensions
{
    public static class SpeedExtensions
    {
        /// <summary>
        /// The parking-only flag changes only Slow: Slow with hasParkingOnly becomes VerySlow, and
        /// converting that back gives ChargingSpeed.VerySlow, not Slow.
        /// </summary>
        public static DisplaySpeed ToDisplaySpeed(this ChargingSpeed chargingSpeed, bool hasParkingOnly = false) =>
            chargingSpeed switch
            {
                ChargingSpeed.VerySlow => DisplaySpeed.VerySlow,
                ChargingSpeed.Slow => hasParkingOnly ? DisplaySpeed.VerySlow : DisplaySpeed.Slow,
                ChargingSpeed.Medium => DisplaySpeed.Medium,
                ChargingSpeed.Fast => DisplaySpeed.Fast,
                _ => DisplaySpeed.Medium
            };

        public static ChargingSpeed ToChargingSpeed(this DisplaySpeed displaySpeed) =>
            displaySpeed switch
            {
                DisplaySpeed.VerySlow => ChargingSpeed.VerySlow,
                DisplaySpeed.Slow => ChargingSpeed.Slow,
                DisplaySpeed.Medium => ChargingSpeed.Medium,
                DisplaySpeed.Fast => ChargingSpeed.Fast,
                _ => ChargingSpeed.Medium
            };
    }
}
