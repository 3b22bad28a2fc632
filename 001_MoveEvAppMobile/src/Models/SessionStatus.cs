/*
 * Charging session states with explicit numeric values, so stored or transmitted numbers stay
 * stable if members move.
 */
namespace Move.EvApp.Mobile.Models
{
    public enum SessionStatus
    {
        UNKNOWN = 0,
        CPO_ERROR = 5,
        REMOTE_ERROR = 10,
        WAITING_ACTIVATION = 20,
        ACTIVATED = 30,
        PENDING = 40,
        STARTED = 60,
        /// <summary>
        /// Declared after STARTED (60) but valued 50, so declaration order is not value order.
        /// </summary>
        WAITING_DEACTIVATION = 50,
        DEACTIVATED = 70,
        STOPPED = 80,
        CDR_RECEIVED = 90,
        ABORTED = 100
    }
}
