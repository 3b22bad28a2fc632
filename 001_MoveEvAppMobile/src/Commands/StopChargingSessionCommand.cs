/*
 * Stops a charging session by pointing ChargeSessionCommand at the driver service's stop endpoint,
 * so it shares that class's request, alert and callback handling.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services.Interfaces;

namespace Move.EvApp.Mobile.Commands
{
    public class StopChargingSessionCommand : ChargeSessionCommand
    {
        public StopChargingSessionCommand(int transactionId, Func<ChargeCommandResult, Task> onCompleted) : base(transactionId, onCompleted)
        {
        }

        protected override Task<ChargeActivationResponseDTO> SendAsync(IDriverServiceClient client, ChargeActivationStopRequestDTO request) =>
            client.StopChargingSession(request);
    }
}
