using System;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Interfaces;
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
            var signedIn = new TaskCompletionSource<Account>();
            authenticator.Completed += (sender, args) => signedIn.TrySetResult(args.Account);
            new OAuthLoginPresenter().Login(authenticator);

            var account = await signedIn.Task;
            if (account == null) return false;
            await client.LogInAsync(account);
            return true;
        }
    }

    /// <summary>
    /// Signs the driver out and forgets the subscription.
    /// </summary>
    public class LogoutCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            await DI.Get<IOAuthRestApiServiceClient>().LogOutAsync();
            DI.Get<MainViewModel>().ClearSubscription();
            return true;
        }
    }

    /// <summary>
    /// Whether the app can act for a signed-in driver with a subscription: the driver's details and
    /// subscriptions are loaded, and the subscription chosen before (or the only one) is selected.
    /// A given check, such as the camera's, must also pass.
    /// </summary>
    public class CheckSubscriptionCommand : AbstractCommand
    {
        private readonly Func<bool, Task<bool>> _check;

        public CheckSubscriptionCommand(Func<bool, Task<bool>> check = null) => _check = check;

        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var mainViewModel = DI.Get<MainViewModel>();
            var driverService = DI.Get<IDriverServiceClient>();
            var contact = await driverService.GetDriverDetails();
            mainViewModel.Contact = contact;
            if (contact == null)
            {
                mainViewModel.ClearSubscription();
            }
            else if (mainViewModel.Subscription == null)
            {
                var subscriptions = await driverService.GetAllSubscriptions();
                mainViewModel.Subscriptions = subscriptions;
                var selected = subscriptions.FirstOrDefault(s => s.SubscriptionId == mainViewModel.SelectedSubscriptionId)
                    ?? (subscriptions.Count == 1 ? subscriptions.First() : null)
                    ?? (subscriptions.Count > 1 ? await AskForSubscriptionAsync() : null);
                mainViewModel.SelectSubscription(selected);
            }

            var hasSubscription = mainViewModel.Subscription != null;
            return _check == null ? hasSubscription : await _check(hasSubscription);
        }

        /// <summary>
        /// The driver picks one of several subscriptions; null when the page is left without a
        /// choice.
        /// </summary>
        private static async Task<SubscriptionDTO> AskForSubscriptionAsync()
        {
            var chosen = new TaskCompletionSource<SubscriptionDTO>();
            var page = new SelectSubscriptionPage(new SelectSubscriptionViewModel(), true);
            page.OnSelectionChanged += (sender, subscription) => chosen.TrySetResult(subscription);
            page.Disappearing += (sender, args) => Xamarin.Forms.Device.BeginInvokeOnMainThread(() => chosen.TrySetResult(null));
            await DI.Navigation.PushModalAsync(page);
            return await chosen.Task;
        }
    }

    /// <summary>
    /// Lets the driver choose the subscription that the app uses.
    /// </summary>
    public class SelectSubscriptionCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var page = new SelectSubscriptionPage(new SelectSubscriptionViewModel(), true);
            page.OnSelectionChanged += (sender, subscription) => DI.Get<MainViewModel>().SelectSubscription(subscription);
            await DI.Navigation.PushModalAsync(page);
            return true;
        }
    }

    /// <summary>
    /// Sends the driver's choice of notifications: SMS and e-mail for recharges.
    /// </summary>
    public class UpdateNotificationSettingsCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is ContactDTO;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var contact = (ContactDTO)parameter;
            await DI.Get<IDriverServiceClient>().UpdateNotificationSettings(new NotificationSettingsDTO
            {
                SmsForRecharges = contact.SmsForRecharges,
                MailForRecharges = contact.MailForRecharges
            });
            return true;
        }
    }

    /// <summary>
    /// Sends the driver's help request for the selected subscription.
    /// </summary>
    public class SendHelpRequestCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is HelpRequestDTO;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            var subscription = DI.Get<MainViewModel>().Subscription;
            return DI.Get<IDriverServiceClient>().SendHelpRequest(subscription?.SubscriptionId ?? 0, (HelpRequestDTO)parameter);
        }
    }

    /// <summary>
    /// Adds the hub to the driver's favourites, or removes it from them.
    /// </summary>
    public class AddOrRemoveFavoriteCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is IHubLightDto;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var hub = (IHubLightDto)parameter;
            await DI.Get<IDriverServiceClient>().AddOrRemoveFavorite(new FavoriteRequestDTO
            {
                ChargingStationLocationId = hub.ChargingStationLocationId,
                Latitude = hub.Position?.Latitude,
                Longitude = hub.Position?.Longitude
            });
            return true;
        }
    }

    /// <summary>
    /// Activates the pack with the given id for the selected subscription.
    /// </summary>
    public class ActivateActivationPackCommand : AbstractCommand<ActivatedPacksSubscriptionDTO>
    {
        protected override bool CanExecuteAction(object parameter) => parameter is long || parameter is int;

        protected override Task<ActivatedPacksSubscriptionDTO> ExecuteActionAsync(object parameter) =>
            DI.Get<IDriverServiceClient>().ActivatePackForSubscription(Convert.ToInt64(parameter), new ActivationRequestForActivationPackDTO
            {
                SubscriptionId = DI.Get<MainViewModel>().Subscription?.SubscriptionId
            });
    }

    /// <summary>
    /// Cancels a self-service rental subscription; the callback learns whether it worked.
    /// </summary>
    public class CancelRentalSelfServiceSubscriptionCommand : AbstractCommand
    {
        private readonly Func<bool, Task> _onCompleted;

        public CancelRentalSelfServiceSubscriptionCommand(Func<bool, Task> onCompleted) => _onCompleted = onCompleted;

        protected override bool CanExecuteAction(object parameter) => parameter is long || parameter is int;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var success = true;
            try
            {
                await DI.Get<IDriverServiceClient>().CancelRentalSelfServiceSubscription(Convert.ToInt64(parameter));
            }
            catch (Exception)
            {
                success = false;
            }

            await _onCompleted(success);
            return success;
        }
    }
}
