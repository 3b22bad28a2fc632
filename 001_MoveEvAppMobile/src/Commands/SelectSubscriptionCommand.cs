/*
 * Opens the subscription picker as a modal page and applies each choice made there to
 * MainViewModel.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile.Commands
{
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
            // The command finishes once the page is pushed, not when a subscription is chosen;
            // every change of selection is applied as it happens.
            await DI.Navigation.PushModalAsync(page);
            return true;
        }
    }
}
