/*
 * Pushes a TransactionDetailsPage non-modally for the TransactionListDTO passed as parameter.
 */
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Views;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenTransactionDetailsCommand : AbstractOpenPageCommand
    {
        public OpenTransactionDetailsCommand()
        {
            IsModal = false;
        }

        /// <summary>
        /// A transaction without a TransactionId cannot open details, and a null parameter fails
        /// the type test.
        /// </summary>
        protected override bool CanExecuteAction(object parameter) => parameter is TransactionListDTO transaction && transaction.TransactionId.HasValue;

        protected override Page CreatePage(object parameter)
        {
            return new TransactionDetailsPage((TransactionListDTO) parameter);
        }
    }
}
