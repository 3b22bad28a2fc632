/*
 * Opens a SelfServiceActivationSummaryPage from a string parameter and the Subscription set on the
 * command.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenSelfServiceActivationSummaryCommand : AbstractOpenPageCommand
    {
        private SubscriptionDTO _subscriptionDto;

        public SubscriptionDTO Subscription
        {
            get => _subscriptionDto;
            set
            {
                _subscriptionDto = value;
                // Subscription feeds CanExecuteAction, so every assignment re-evaluates whether
                // the command can run.
                OnCanExecuteChanged();
            }
        }
        
        protected override bool CanExecuteAction(object parameter) => Subscription != null && parameter is string;

        protected override Page CreatePage(object parameter)
        {
            // After CanExecuteAction this is the checked string. Called without that check, a
            // non-string parameter gives null.
            return new SelfServiceActivationSummaryPage(parameter as string, Subscription);
        }
    }
}
