/*
 * Shows the OAuth sign-in form built from the REST client's authenticator, waits for it to
 * complete and, when an account comes back, logs the client in with that account.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Auth;
using Xamarin.Auth.Presenters;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Signs the driver in through the portal's sign-in form; the result says whether it worked.
    /// </summary>
    public class AuthenticateCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var client = DI.Get<IOAuthRestApiServiceClient>();
            var authenticator = client.CreateAuthenticator();
            // The completion source turns the Completed event into an awaitable task, and
            // TrySetResult ignores any later raise of the event.
            var signedIn = new TaskCompletionSource<Account>();
            authenticator.Completed += (sender, args) => signedIn.TrySetResult(args.Account);
            new OAuthLoginPresenter().Login(authenticator);

            var account = await signedIn.Task;
            // A null account, as on a cancelled sign-in, returns false without logging in.
            if (account == null) return false;
            await client.LogInAsync(account);
            return true;
        }
    }
}
