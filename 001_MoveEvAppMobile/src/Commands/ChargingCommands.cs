using System;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands
{
    using Views = Move.EvApp.Shared.Localization.Views;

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

    /// <summary>
    /// Sends a stop or cancel command for a charging session; a code other than success is shown,
    /// and the callback gets the answer.
    /// </summary>
    public abstract class ChargeSessionCommand : AbstractCommand<ChargeCommandResult>
    {
        private readonly int _transactionId;
        private readonly Func<ChargeCommandResult, Task> _onCompleted;

        protected ChargeSessionCommand(int transactionId, Func<ChargeCommandResult, Task> onCompleted)
        {
            _transactionId = transactionId;
            _onCompleted = onCompleted;
        }

        protected override bool CanExecuteAction(object parameter) => true;

        protected abstract Task<ChargeActivationResponseDTO> SendAsync(IDriverServiceClient client, ChargeActivationStopRequestDTO request);

        protected override async Task<ChargeCommandResult> ExecuteActionAsync(object parameter)
        {
            var response = await SendAsync(DI.Get<IDriverServiceClient>(), new ChargeActivationStopRequestDTO { TransactionId = _transactionId });
            var result = new ChargeCommandResult(response);
            if (result.Code.ShowMessage())
            {
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, result.Code.GetLocalizedDescription(), Views.Common_OK);
            }

            await _onCompleted(result);
            return result;
        }
    }

    public class StopChargingSessionCommand : ChargeSessionCommand
    {
        public StopChargingSessionCommand(int transactionId, Func<ChargeCommandResult, Task> onCompleted) : base(transactionId, onCompleted)
        {
        }

        protected override Task<ChargeActivationResponseDTO> SendAsync(IDriverServiceClient client, ChargeActivationStopRequestDTO request) =>
            client.StopChargingSession(request);
    }

    public class CancelChargingSessionCommand : ChargeSessionCommand
    {
        public CancelChargingSessionCommand(int transactionId, Func<ChargeCommandResult, Task> onCompleted) : base(transactionId, onCompleted)
        {
        }

        protected override Task<ChargeActivationResponseDTO> SendAsync(IDriverServiceClient client, ChargeActivationStopRequestDTO request) =>
            client.CancelChargingSession(request);
    }
}
