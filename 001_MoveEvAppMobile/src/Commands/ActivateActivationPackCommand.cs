/*
 * Asks the driver service to activate the pack whose id is the command parameter, for the
 * subscription selected in MainViewModel, and returns the service's answer as the command result.
 */
using System;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Activates the pack with the given id for the selected subscription.
    /// </summary>
    public class ActivateActivationPackCommand : AbstractCommand<ActivatedPacksSubscriptionDTO>
    {
        /// <summary>
        /// Both int and long ids pass this check, and Convert.ToInt64 below widens either one
        /// alike.
        /// </summary>
        protected override bool CanExecuteAction(object parameter) => parameter is long || parameter is int;

        /// <summary>
        /// With no subscription selected, SubscriptionId is sent as null.
        /// </summary>
        protected override Task<ActivatedPacksSubscriptionDTO> ExecuteActionAsync(object parameter) =>
            DI.Get<IDriverServiceClient>().ActivatePackForSubscription(Convert.ToInt64(parameter), new ActivationRequestForActivationPackDTO
            {
                SubscriptionId = DI.Get<MainViewModel>().Subscription?.SubscriptionId
            });
    }
}
