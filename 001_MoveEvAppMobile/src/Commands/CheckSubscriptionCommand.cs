using System;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile.Commands
{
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
}
