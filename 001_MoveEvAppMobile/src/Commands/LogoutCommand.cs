/*
 * Logs out through the OAuth client, then clears the selected subscription in MainViewModel.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Signs the driver out and forgets the subscription.
    /// </summary>
    public class LogoutCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            await DI.Get<IOAuthRestApiServiceClient>().LogOutAsync();
            // The subscription is cleared only after the logout call succeeds; a logout that
            // throws leaves it in place.
            DI.Get<MainViewModel>().ClearSubscription();
            return true;
        }
    }
}
