/*
 * Drives the screen that confirms stopping a charging session. It loads a deactivation summary and
 * hub details for a transaction, builds the stop and cancel commands, and then tracks the stop
 * until the session ends. Load must run first, since it sets Navigation and creates the commands
 * the stop flow relies on. Once the stop command reports an order id, PollStatus queries that
 * order's session status on a background task every two seconds. OnDisappearing cancels the
 * current poll through CancellationTokenSource, and OnAppearing restarts it while IsDeactivating
 * is still set. IsReady and IsRunning are derived from loading, deactivating and details state,
 * and the setters they depend on raise change notices for them.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V4;
using System.Windows.Input;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.Views;
using Microsoft.AppCenter.Crashes;
using IDictionary = System.Collections.Generic.IDictionary<string, string>;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Location;
using Move.EvApp.Shared.DTOs.Transaction;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Services.Interfaces;
using Xamarin.Forms;
using Errors = Move.EvApp.Shared.Localization.Errors;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class DeactivationSummaryViewModel : BaseViewModel
    {
        private DeactivationDetails _deactivationDetails;
        /// <summary>
        /// Length of one polling run: PollStatus adds it to the current Unix time to get its
        /// deadline.
        /// </summary>
        private const int POLLING_TIMEOUT_SECONDS = 20;

        public DeactivationDetails DeactivationDetails
        {
            get => _deactivationDetails;
            set
            {
                if (Equals(_deactivationDetails, value)) return;
                _deactivationDetails = value;
                // IsReady depends on this value, so its notice is raised here as well.
                RaisePropertyChanged(nameof(IsReady));
                RaisePropertyChanged(nameof(DeactivationDetails));
            }
        }

        private HubDto _hubDetails;

        public HubDto HubDetails
        {
            get => _hubDetails;
            set
            {
                if (Equals(_hubDetails, value)) return;
                _hubDetails = value;
                RaisePropertyChanged(nameof(HubDetails));
            }
        }

        /// <summary>
        /// True while the summary or stop request is loading, or while a stop is being polled; the
        /// setters of both inputs raise its notice.
        /// </summary>
        public bool IsRunning => IsLoading || IsDeactivating;

        private bool _isDeactivating;
        private StopChargingSessionCommand _stopChargingSessionCommand;
        private ICommand _cancelCommand;
        private int _transactionId;
        private CancellationTokenSource _cancellationTokenSource;
        private INavigation _navigation;
        private int? _orderId;

        public bool IsDeactivating
        {
            get => _isDeactivating;
            set
            {
                if (_isDeactivating == value) return;
                _isDeactivating = value;
                RaisePropertyChanged(nameof(IsRunning));
                RaisePropertyChanged(nameof(IsReady));
                RaisePropertyChanged(nameof(IsDeactivating));
            }
        }

        /// <summary>
        /// For example, loaded details with IsDeactivating true give false, and so does any state
        /// before the summary arrives.
        /// </summary>
        public bool IsReady => DeactivationDetails != null && IsDeactivating == false;

        public StopChargingSessionCommand StopChargingSessionCommand
        {
            get => _stopChargingSessionCommand;
            set
            {
                if (Equals(_stopChargingSessionCommand, value)) return;
                _stopChargingSessionCommand = value;
                RaisePropertyChanged(nameof(StopChargingSessionCommand));
            }
        }

        public ICommand CancelCommand
        {
            get => _cancelCommand;
            set
            {
                if (Equals(_cancelCommand, value)) return;
                _cancelCommand = value;
                RaisePropertyChanged(nameof(CancelCommand));
            }
        }

        public int TransactionId
        {
            get => _transactionId;
            set
            {
                if (_transactionId == value) return;
                _transactionId = value;
                RaisePropertyChanged(nameof(TransactionId));
            }
        }

        /// <summary>
        /// Starts true so IsRunning is true before Load completes; it is cleared in Load's finally
        /// block and again by the stop command's callback.
        /// </summary>
        private bool _isLoading = true;

        private bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                RaisePropertyChanged(nameof(IsRunning));
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public CancellationTokenSource CancellationTokenSource
        {
            get => _cancellationTokenSource;
            set
            {
                if (Equals(_cancellationTokenSource, value)) return;
                _cancellationTokenSource = value;
                RaisePropertyChanged(nameof(CancellationTokenSource));
            }
        }

        public INavigation Navigation
        {
            get => _navigation;
            set
            {
                if (Equals(_navigation, value)) return;
                _navigation = value;
                RaisePropertyChanged(nameof(Navigation));
            }
        }

        public int? OrderId
        {
            get => _orderId;
            set
            {
                if (Equals(_orderId, value)) return;
                _orderId = value;
                RaisePropertyChanged(nameof(OrderId));
            }
        }

        /// <summary>
        /// Stores the transaction id only; nothing is fetched until Load runs.
        /// </summary>
        public DeactivationSummaryViewModel(int transactionId)
        {
            TransactionId = transactionId;
        }

        public async Task Load(INavigation navigation)
        {
            Navigation = navigation;
            // A terminal result pops the page at once and leaves IsLoading as it is. A result with
            // an order id marks the stop as in progress and starts polling. Any other result only
            // clears IsLoading.
            StopChargingSessionCommand =
                new StopChargingSessionCommand(TransactionId, async result =>
                {
                    if (result.IsTerminal)
                    {
                        await Navigation.PopAsync();
                        return;
                    }
                    if (result.OrderId.HasValue)
                    {
                        OrderId = result.OrderId.Value;
                        IsDeactivating = true;
                        // Not awaited, so the callback returns at once while polling runs on a
                        // pool thread; this is why PollStatus applies UI changes through
                        // BeginInvokeOnMainThread.
                        Task.Run(() => PollStatus(OrderId.Value, TransactionId));
                    }

                    IsLoading = false;
                });
            // Pairs with the callback above: IsLoading turns true when the stop starts and false
            // when a non-terminal result arrives.
            StopChargingSessionCommand.Executing += (sender, args) => IsLoading = true;

            // Captures the navigation passed to Load, not the Navigation property, so a later
            // change to the property does not affect it.
            CancelCommand = new BaseCommand(async p => await navigation.PopAsync());
            try
            {
                var deactivationSummaryResponse = await DI.Get<IDriverServiceClient>().GetDeactivationSummary(TransactionId);

                //Fill in the information using the response data
                if (deactivationSummaryResponse.Success is true)
                {
                    DeactivationDetails = new DeactivationDetails { ActivationDetails = deactivationSummaryResponse.ActivationDetails, Transaction = deactivationSummaryResponse.Transaction };
                    // The station's GPS coordinates are parsed into a location that is sent,
                    // together with the EVSE's CPO id, to look up the hub details.
                    var location = new GeoLocationDto
                    {
                        Latitude = DeactivationDetails.Transaction.ChargingStationAddress.GpsLatitude.ParseInvariantDouble(),
                        Longitude = DeactivationDetails.Transaction.ChargingStationAddress.GpsLongitude.ParseInvariantDouble()
                    };

                    // Uses CancellationToken.None, so OnDisappearing does not cancel this lookup.
                    HubDetails = await DI.Get<IRestApiServiceClient>().GetDetailsAsync(DeactivationDetails.ActivationDetails.Evse.CpoId, location, CancellationToken.None);
                }
                else
                {
                    // The response code is turned into a localized message for the alert, and then
                    // the page is closed.
                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, deactivationSummaryResponse.Code.GetCode().GetLocalizedDescription() , Views.Common_OK);
                    await navigation.PopAsync();
                }
            }
            catch (Exception err)
            {
                Crashes.TrackError(err);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                await navigation.PopAsync();
            }
            finally
            {
                // Runs on every path, including after the page was popped on an error.
                IsLoading = false;
            }
        }

        public void OnDisappearing()
        {
            // Cancels only the source of the most recent poll. The loop checks the token once per
            // pass, so a request or delay already under way finishes first.
            CancellationTokenSource?.Cancel();
        }

        public void OnAppearing()
        {
            // Restarts polling only when a stop order exists and no stop or error result has
            // cleared IsDeactivating.
            if (OrderId.HasValue && IsDeactivating)
            {
                Task.Run(() => PollStatus(OrderId.Value, TransactionId));
            }
        }

        /// <summary>
        /// Polls every 2 s for up to POLLING_TIMEOUT_SECONDS. For example, starting at t=100 the
        /// deadline is 120. After a timeout the page is popped. After a stop result, the page is
        /// popped and the success page is opened; after an error result the page stays.
        /// </summary>
        private async Task PollStatus(int stopCommandId, int transactionId)
        {
            // Whole Unix seconds, so the deadline has one-second resolution; for example, t=100
            // gives 120.
            var deadline = DateTimeOffset.Now.ToUnixTimeSeconds() + POLLING_TIMEOUT_SECONDS;

            // A fresh source on every start, so a token cancelled by OnDisappearing does not stop
            // a restarted poll. Each poll keeps its own, so an older poll still ends once its
            // page has disappeared.
            var cancellationTokenSource = CancellationTokenSource = new CancellationTokenSource();
            // Separates a stop result from an error or a page that disappeared, since all three
            // end the loop through the same cancelled token.
            var stopped = false;

            while (cancellationTokenSource.IsCancellationRequested == false)
            {
                try
                {
                    var status = await DI.Get<IDriverServiceClient>().GetChargingSessionStatusFromStopCommand(stopCommandId);

                    // Status values are compared by order, so any status at or beyond STOPPED
                    // counts as stopped; this test runs before IsError, so a value that meets both
                    // is treated as a stop.
                    if (status.Status.GetStatusValue() >= SessionStatus.STOPPED)
                    {
                        stopped = true;
                        cancellationTokenSource.Cancel();
                        // The poll runs off the UI thread, so bound properties are changed on the
                        // main thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            IsDeactivating = false;
                        });
                    }
                    else if (status.Status.GetStatusValue().IsError())
                    {
                        cancellationTokenSource.Cancel();
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            IsDeactivating = false;
                            await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Views.ChargingSession_StopFail, Views.Common_OK);
                        });
                    }
                }
                catch (Exception err)
                {
                    // A failed request is logged and polling goes on; only the deadline or
                    // cancellation ends the loop.
                    Crashes.TrackError(err);
                }

                // Checked even after a stop result in the same pass. If time is also up, this
                // branch pops the page and the success page is not opened.
                if (deadline - DateTimeOffset.Now.ToUnixTimeSeconds() <= 0)
                {
                    cancellationTokenSource.Cancel();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                    });
                }
                else
                {
                    // Checked again because this pass may have cancelled the token above.
                    if (cancellationTokenSource.IsCancellationRequested == false)
                    {
                        // The delay does not take the token, so a cancellation waits up to two
                        // seconds to take effect.
                        await Task.Delay(2000);
                    }
                    else if (stopped)
                    {
                        // Reached once a stop result has cancelled polling; neither an error
                        // result nor a page that disappeared gets here.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PopAsync();
                            // Opened after the pop with the HubDetails that Load fetched; it can
                            // be null if that lookup never completed.
                            new OpenSuccessEndChargingSessionCommand().TryExecute(HubDetails);
                        });
                    }
                }
            }
        }
    }
}
