/*
 * Sends the HelpRequestDTO parameter for the selected subscription and returns the service's
 * boolean answer as the command result.
 */
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Sends the driver's help request for the selected subscription.
    /// </summary>
    public class SendHelpRequestCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is HelpRequestDTO;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            var subscription = DI.Get<MainViewModel>().Subscription;
            // With no subscription selected, the id sent is 0.
            return DI.Get<IDriverServiceClient>().SendHelpRequest(subscription?.SubscriptionId ?? 0, (HelpRequestDTO)parameter);
        }
    }
}
