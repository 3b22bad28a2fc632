using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// What the portal answered to a charge command: its code, and the id of the order whose status
    /// the app then follows.
    /// </summary>
    public class ChargeCommandResult
    {
        public ChargeCommandResult(ChargeActivationResponseDTO response)
        {
            Code = response?.Code.GetCode() ?? StatusCode.SC_001;
            OrderId = response?.OrderId;
        }

        public StatusCode Code { get; }

        public int? OrderId { get; }

        /// <summary>
        /// The command ended for good: nothing is left to follow.
        /// </summary>
        public bool IsTerminal => Code.IsTerminal() && !OrderId.HasValue;
    }
}
