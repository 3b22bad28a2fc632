using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the summary of the station with the scanned EVSE id, to start charging there with the
    /// subscription.
    /// </summary>
    public class OpenActivationSummaryCommand : AbstractOpenPageCommand
    {
        public SubscriptionDTO Subscription { get; set; }

        protected override bool CanExecuteAction(object parameter) => Subscription != null && parameter is string;

        protected override Page CreatePage(object parameter) => new ActivationSummaryPage((string)parameter, Subscription);
    }
}
