/*
 * Template for commands that end a charging session. Subclasses choose the endpoint through
 * SendAsync. This class builds the request from the transaction id and wraps the response in
 * ChargeCommandResult. It shows an alert for codes that ShowMessage flags, then passes the result
 * to the callback and returns it.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands
{
    using Views = Move.EvApp.Shared.Localization.Views;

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
            // The request carries only the transaction id given at construction; the command
            // parameter is ignored.
            var response = await SendAsync(DI.Get<IDriverServiceClient>(), new ChargeActivationStopRequestDTO { TransactionId = _transactionId });
            var result = new ChargeCommandResult(response);
            if (result.Code.ShowMessage())
            {
                // The alert is awaited, so the callback runs only after the driver dismisses it.
                // If SendAsync throws, neither the alert nor the callback happens here.
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, result.Code.GetLocalizedDescription(), Views.Common_OK);
            }

            await _onCompleted(result);
            return result;
        }
    }
}
