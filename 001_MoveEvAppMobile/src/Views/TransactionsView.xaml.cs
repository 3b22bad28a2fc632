/*
 * Code-behind for a list of charging transactions that routes list and button events to a
 * TransactionsViewModel. Reaching the last loaded item triggers another load, and pull-to-refresh
 * reloads the list. A tap checks whether the transaction has a stop time: finished ones open their
 * details, and unfinished ones prompt the user and, on "no", cancel the session and refresh. Every
 * handler reads TransactionsViewModel, so it must be assigned before the list raises events.
 */
using System;
using System.Linq;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Localization;

namespace Move.EvApp.Mobile.Views
{
    public partial class TransactionsView
    {
        public TransactionsViewModel TransactionsViewModel
        {
            get => _transactionsViewModel;
            set
            {
                // Reassigning the same instance returns early, so bindings are not notified
                // without a real change.
                if (Equals(_transactionsViewModel, value))
                {
                    return;
                }

                _transactionsViewModel = value;
                OnPropertyChanged();
            }
        }

        private TransactionsViewModel _transactionsViewModel;

        public TransactionsView()
        {
            InitializeComponent();
        }

        private async void TransactionsListView_OnItemAppearing(object sender, Xamarin.Forms.ItemVisibilityEventArgs e)
        {
            var lastItem = TransactionsViewModel.Transactions.LastOrDefault();
            var item = e.Item as TransactionListDTO;

            // Only the item equal to the current last transaction triggers LoadAsync, so scrolling
            // through earlier rows loads nothing.
            if (lastItem != item)
            {
                return;
            }

            await TransactionsViewModel.LoadAsync();
        }

        private async void TransactionsListView_OnItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var transaction = e.Item as TransactionListDTO;

            if (transaction == null)
            {
                return;
            }

            // A stop time marks the session as finished.
            if (transaction.DatetimeStop.HasValue)
            {
                TransactionsListView_OnFinishedTransactionTapped(transaction);
                return;
            }

            TransactionsListView_OnUnfinishedTransactionTapped(transaction);
        }

        private void TransactionsListView_OnFinishedTransactionTapped(TransactionListDTO transaction)
        {
            // Opening details needs an id, so finished transactions without one are ignored.
            if (!transaction.TransactionId.HasValue)
            {
                return;
            }

            new OpenTransactionDetailsCommand().TryExecute(transaction);
        }

        private async void TransactionsListView_OnUnfinishedTransactionTapped(TransactionListDTO transaction)
        {
            var stillRunning = await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Shared.Localization.Views.ChargingSession_Title, 
                Shared.Localization.Views.ChargingSession_StillRunning_Question, Shared.Localization.Views.Common_Oui, Shared.Localization.Views.Common_Non);

            var id = transaction.TransactionId;

            // A "yes" answer means the session is still running, so nothing is cancelled; a
            // missing id also stops here.
            if (stillRunning || !id.HasValue)
            {
                return;
            }

            // IsBusy is set before cancelling, and the callback refreshes the list once the
            // command reports back.
            TransactionsViewModel.IsBusy = true;

            new CancelChargingSessionCommand(id.Value, async _ => await TransactionsViewModel.RefreshAsync()).TryExecute(null);
        }

        private async void TransactionsListView_OnRefreshing(object sender, EventArgs e)
        {
            await TransactionsViewModel.RefreshAsync();
        }

        private void DeactivateButton_OnClicked(object sender, EventArgs e)
        {
            // The button's CommandParameter is passed unchanged to the view model's stop command.
            var parameter = ((Xamarin.Forms.Button)sender).CommandParameter;

            TransactionsViewModel.StopChargingSessionCommand.TryExecute(parameter);
        }
    }
}
