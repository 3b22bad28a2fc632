using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    /// <summary>
    /// Opens the summary of a running charging session, to stop it.
    /// </summary>
    public class OpenDeactivationSummary : AbstractOpenPageCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is TransactionListDTO transaction && transaction.TransactionId.HasValue;

        protected override Page CreatePage(object parameter) =>
            new DeactivationSummaryPage(new DeactivationSummaryViewModel(((TransactionListDTO)parameter).TransactionId.Value));
    }
}
