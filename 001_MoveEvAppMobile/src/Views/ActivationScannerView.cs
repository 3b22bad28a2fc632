/*
 * Gives the base scanner view its command for a subscription: an OpenActivationSummaryCommand
 * carrying that subscription.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands.OpenPage;
using System.Windows.Input;

namespace Move.EvApp.Mobile.Views
{
    public class ActivationScannerView : BaseScannerView
    {
        protected override ICommand GetCommand(SubscriptionDTO subscription)
        {
            return new OpenActivationSummaryCommand
            {
                Subscription = subscription
            };
        }
    }
}
