/*
 * Drives the charging-transactions screen, showing either an activation view or a paged
 * transaction list depending on the subscription check. CheckSubscriptionCommand reports the start
 * and the result through events. The start hides both views and sets IsChecking; a valid result
 * shows the list and triggers a full refresh. RefreshAsync restarts from the first page under
 * IsBusy, while LoadAsync appends the next page under IsLoading, and each returns early while the
 * other runs. Failures are reported to App Center and shown as an alert.
 */
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.Generic;
using Move.EvApp.Generated.Portal.V2;

namespace Move.EvApp.Mobile.ViewModels
{
    public class TransactionsViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Set only by LoadStatusAsync. After a result it is the opposite of the transactions flag,
        /// and during a check both flags are false.
        /// </summary>
        private bool _isActivationViewAvailable;
        private bool _isTransactionsViewAvailable;
        private bool _validSubscription;
        private ObservableCollection<TransactionListDTO> _transactions;
        private MainViewModel _mainViewModel;
        /// <summary>
        /// Last page returned by the driver service. Its PageIndex decides which page comes next,
        /// and null means start from the first page.
        /// </summary>
        private PagingResultTransactionListDTO _lastLoadedPage;
        private bool _isLoading;
        private bool _isChecking;

        #endregion Fields

        #region Properties

        public bool IsActivationViewAvailable
        {
            get { return _isActivationViewAvailable; }
            set
            {
                if (_isActivationViewAvailable == value)
                    return;

                _isActivationViewAvailable = value;
                NotifyPropertyChanged(nameof(IsActivationViewAvailable));
            }
        }

        public bool IsTransactionsViewAvailable
        {
            get { return _isTransactionsViewAvailable; }
            set
            {
                if (_isTransactionsViewAvailable == value)
                    return;

                _isTransactionsViewAvailable = value;
                NotifyPropertyChanged(nameof(IsTransactionsViewAvailable));
            }
        }

        public bool ValidSubscription
        {
            get { return _validSubscription; }
            set
            {
                if (_validSubscription == value)
                    return;

                _validSubscription = value;
                NotifyPropertyChanged(nameof(ValidSubscription));
            }
        }

        public ObservableCollection<TransactionListDTO> Transactions
        {
            get { return _transactions; }
            set
            {
                // Compares by reference, so assigning the same collection instance raises no
                // notification.
                if (Equals(Transactions, value))
                    return;

                _transactions = value;
                NotifyPropertyChanged(nameof(Transactions));
            }
        }

        public ICommand StopChargingSessionCommand { get; } 

        public MainViewModel MainViewModel
        {
            get { return _mainViewModel; }
            set
            {
                if (Equals(_mainViewModel, value))
                    return;

                _mainViewModel = value;
                NotifyPropertyChanged(nameof(MainViewModel));
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                    return;

                _isLoading = value;
                NotifyPropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsChecking
        {   
            get { return _isChecking; }
            set
            {
                if (_isChecking == value)
                    return;

                _isChecking = value;
                NotifyPropertyChanged(nameof(IsChecking));
            }
        }

        #endregion Properties

        public AbstractCommand<bool> CheckSubscriptionCommand { get; }

        private ICommand _authenticateCommand;

        public ICommand AuthenticateCommand
        {
            get => _authenticateCommand;
            set
            {
                if (Equals(_authenticateCommand, value))
                    return;

                _authenticateCommand = value;
                NotifyPropertyChanged(nameof(AuthenticateCommand));
            }
        }

        public TransactionsViewModel()
        {
            AuthenticateCommand = new AuthenticateCommand();

            CheckSubscriptionCommand = new CheckSubscriptionCommand();
            CheckSubscriptionCommand.Executing += OnExecuting;
            CheckSubscriptionCommand.Executed += OnExecuted;

            Transactions = new ObservableCollection<TransactionListDTO>();

            // Resolved at construction, so DI.Init must already have run. The subscription used
            // for paging is read from this instance on every load.
            MainViewModel = DI.Get<MainViewModel>();
            StopChargingSessionCommand = new Commands.OpenPage.OpenDeactivationSummary();
        }

        /// <summary>
        /// Clears the loaded data without fetching anything, so the next LoadAsync requests the
        /// first page again.
        /// </summary>
        public void Reset()
        {
            Transactions.Clear();
            _lastLoadedPage = null;
        }

        public async Task RefreshAsync()
        {
            // Skips while LoadAsync is appending a page. The IsBusy flag set below is what makes
            // LoadAsync skip during a refresh.
            if (IsLoading)
                return;

            IsBusy = true;

            // Forgetting the last page makes UpdateTransactions request the first page instead of
            // appending the next one.
            Transactions.Clear();
            _lastLoadedPage = null;
            
            await UpdateTransactions();

            // The review prompt is considered only after a full refresh, never after LoadAsync.
            await RequireStoreReview();

            IsBusy = false;
        }

        public async Task LoadAsync()
        {
            if (IsBusy || IsLoading)
                return;

            IsLoading = true;
            await UpdateTransactions();
            IsLoading = false;
        }

        /// <summary>
        /// A null argument means the check is running: both views hide and the subscription counts
        /// as invalid until a result arrives. True shows the list and reloads it from the first
        /// page. False shows the activation view and loads nothing.
        /// </summary>
        private async Task LoadStatusAsync(bool? isValid)
        {
            if (!isValid.HasValue)
            {
                IsActivationViewAvailable = false;
                IsTransactionsViewAvailable = false;
                IsChecking = true;

                ValidSubscription = false;
            }
            else
            {
                IsChecking = false;
                IsActivationViewAvailable = !isValid.Value;
                IsTransactionsViewAvailable = isValid.Value;

                ValidSubscription = isValid.Value;

                if (IsTransactionsViewAvailable)
                {
                    await RefreshAsync();
                }
            }

        }

        private async Task UpdateTransactions()
        {
            try
            {
                var subscription = MainViewModel.Subscription;

                var driverServiceClient = DI.Get<IDriverServiceClient>();
                // Null when nothing has been loaded, so the first request passes no start index.
                // After a page with PageIndex 0, the next request asks for index 1.
                var from = _lastLoadedPage?.PageIndex + 1;
                // A subscription without an id throws on Value here, and the catch below handles
                // that the same way as a failed request, with 20 items per page.
                _lastLoadedPage = await driverServiceClient.GetTransactions(subscription.SubscriptionId.Value, from, true, pageSize: 20);

                Transactions.AddRange(_lastLoadedPage.Items);
            }
            catch (Exception e)
            {
                // A failed request leaves _lastLoadedPage unchanged, so the next load retries the
                // same page, and the user sees a generic temporary-error alert.
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Move.EvApp.Shared.Localization.Views.Common_OK);
            }
        }

        private async Task RequireStoreReview()
        {
            // Requires more than two loaded sessions and at least one running (no stop time) with
            // remote activation.
            if (Transactions.Count > 2 && Transactions.Any(t => !t.DatetimeStop.HasValue && t.ActivationType == TransactionListDTOActivationType.REMOTE))
            {
                await new StoreReviewHelper().RequireStoreReview();
            }
        }

        /// <summary>
        /// As async void event handlers, these do not let the command wait for the status update to
        /// finish.
        /// </summary>
        private async void OnExecuting(object sender, ResultEventArgs<object> args)
        {
            await LoadStatusAsync(default(bool?));
        }

        private async void OnExecuted(object sender, ResultEventArgs<bool> args)
        {
            await LoadStatusAsync(args.Value);
        }
    }
}
