using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the contact form, filled from a help request or set to a topic.
    /// </summary>
    public class OpenContactUsCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Page CreatePage(object parameter) => new ContactUsPage(parameter switch
        {
            HelpRequestDTO request => request,
            HelpRequestDTOTopic topic => new HelpRequestDTO { Topic = topic },
            _ => null
        });
    }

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

    /// <summary>
    /// Opens the summary of a running charging session, to stop it.
    /// </summary>
    public class OpenDeactivationSummary : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is TransactionListDTO transaction && transaction.TransactionId.HasValue;

        protected override Page CreatePage(object parameter) =>
            new DeactivationSummaryPage(new DeactivationSummaryViewModel(((TransactionListDTO)parameter).TransactionId.Value));
    }

    /// <summary>
    /// Opens the page that uploads the photo the driver took of a hub.
    /// </summary>
    public class OpenChargingStationPhotoPageCommand : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is HubPhoto;

        protected override Page CreatePage(object parameter) => new HubPhotoPage((HubPhoto)parameter);
    }
}
