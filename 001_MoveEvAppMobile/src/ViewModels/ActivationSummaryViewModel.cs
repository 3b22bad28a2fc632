/*
 * Drives the page shown before charging starts at a scanned station. Load asks the portal for the
 * activation summary and puts the page into one of three states: ready to start, access pending or
 * access required. On any other result it shows an error and pops the page. StartAsync sends the
 * start command and keeps its order id in _orderId. PollStatusAsync then reads the command's
 * status until the session starts, fails or the wait times out, and ends by opening the
 * transactions tab. OnAppearing and OnDisappearing resume and cancel that polling, sharing
 * _polling and _orderId with it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Generated.Portal.V3;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.Extensions;
using Xamarin.Forms;
using Errors = Move.EvApp.Shared.Localization.Errors;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// The summary of a scanned station before charging starts: the driver confirms, the start
    /// command is sent, and its status is followed until the session runs. A private station asks
    /// the driver to request access first.
    /// </summary>
    public class ActivationSummaryViewModel : BaseViewModel
    {
        /// <summary>
        /// Counted from the start of each PollStatusAsync call, so a poll resumed by OnAppearing
        /// gets a fresh 20 seconds.
        /// </summary>
        private const int POLLING_TIMEOUT_SECONDS = 20;
        private ActivationDetails _activationDetails;
        private ChargingStationAccessRequestDTO _accessRequest;
        /// <summary>
        /// Starts true, so IsRunning is true from construction until Load's finally block clears
        /// it.
        /// </summary>
        private bool _isLoading = true;
        private bool _isActivating;
        private bool _isActivated;
        private bool _requireAccess;
        private bool _accessRequestPending;
        private bool _requestGlobalAccess;
        private CancellationTokenSource _polling;
        /// <summary>
        /// Set once a start command is accepted and cleared when polling ends on start or time-out.
        /// While it has a value, OnAppearing restarts polling for it.
        /// </summary>
        private int? _orderId;

        public ActivationSummaryViewModel()
        {
            StartChargingSessionCommand = new BaseCommand(async _ => await StartAsync());
            CancelCommand = new BaseCommand(async _ => await Navigation.PopAsync());
            // The command parameter must be a ChargingStationAccessRequestDTO; any other type
            // makes the cast throw.
            RequestChargingStationAccessCommand = new BaseCommand(async p => await RequestAccessAsync((ChargingStationAccessRequestDTO)p));
        }

        public SubscriptionDTO Subscription { get; private set; }

        public string EvseId { get; private set; }

        public INavigation Navigation { get; private set; }

        public ICommand StartChargingSessionCommand { get; }

        public ICommand CancelCommand { get; }

        public ICommand RequestChargingStationAccessCommand { get; }

        public ActivationDetails ActivationDetails
        {
            get => _activationDetails;
            set
            {
                SetProperty(ref _activationDetails, value);
                // IsReady depends on ActivationDetails, so bindings to it must be told to refresh
                // as well.
                OnPropertyChanged(nameof(IsReady));
            }
        }

        public ChargingStationAccessRequestDTO AccessRequest
        {
            get => _accessRequest;
            set => SetProperty(ref _accessRequest, value);
        }

        /// <summary>
        /// Example: with details loaded, nothing started and no access needed, this gives true.
        /// After an access request succeeds, RequireAccess is false but ActivationDetails is still
        /// null, so it stays false.
        /// </summary>
        public bool IsReady => ActivationDetails != null && !IsActivating && !IsActivated && !RequireAccess;

        /// <summary>
        /// True while the summary loads and through the whole start-and-poll phase, so the page can
        /// show progress for both.
        /// </summary>
        public bool IsRunning => _isLoading || IsActivating || IsActivated;

        public bool IsActivating
        {
            get => _isActivating;
            set
            {
                SetProperty(ref _isActivating, value);
                OnPropertyChanged(nameof(IsReady));
                OnPropertyChanged(nameof(IsRunning));
            }
        }

        public bool IsActivated
        {
            get => _isActivated;
            set
            {
                SetProperty(ref _isActivated, value);
                OnPropertyChanged(nameof(IsReady));
                OnPropertyChanged(nameof(IsRunning));
            }
        }

        public bool RequireAccess
        {
            get => _requireAccess;
            set
            {
                SetProperty(ref _requireAccess, value);
                OnPropertyChanged(nameof(IsReady));
            }
        }

        public bool AccessRequestPending
        {
            get => _accessRequestPending;
            set => SetProperty(ref _accessRequestPending, value);
        }

        public bool RequestGlobalAccess
        {
            get => _requestGlobalAccess;
            set
            {
                SetProperty(ref _requestGlobalAccess, value);
                // A value chosen while AccessRequest is null is kept only in this property.
                if (AccessRequest != null) AccessRequest.GlobalAccess = value;
            }
        }

        /// <summary>
        /// The checks run in order: a successful summary wins, then a pending request, then a
        /// required one. Anything else is an error whose code is shown as a localized message.
        /// Navigation is stored before the try block because every error path pops through it. A
        /// null SubscriptionId is sent as 0.
        /// </summary>
        public async void Load(string evseId, SubscriptionDTO subscription, INavigation navigation)
        {
            EvseId = evseId;
            Subscription = subscription;
            Navigation = navigation;
            OnPropertyChanged(nameof(Subscription));
            try
            {
                var summary = await DI.Get<IDriverServiceClient>().GetActivationSummary(evseId, subscription.SubscriptionId ?? 0);
                if (summary.Success == true)
                {
                    ActivationDetails = summary.ActivationDetails;
                }
                else if (summary.AccessRequestPending == true)
                {
                    AccessRequestPending = true;
                }
                else if (summary.AccessRequired == true)
                {
                    // Prepared here with the station and subscription, so that RequestGlobalAccess
                    // can update it.
                    AccessRequest = new ChargingStationAccessRequestDTO { EvseId = evseId, SubscriptionId = subscription.SubscriptionId };
                    RequireAccess = true;
                }
                else
                {
                    await ShowErrorAndLeaveAsync(summary.Code.GetCode().GetLocalizedDescription());
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                await ShowErrorAndLeaveAsync(Errors.Temporary_Error_Message);
            }
            finally
            {
                _isLoading = false;
                OnPropertyChanged(nameof(IsRunning));
            }
        }

        public void OnAppearing()
        {
            // Resumes only if a start was accepted and not yet resolved; the poll runs on a
            // background task and is not awaited.
            if (_orderId.HasValue && (IsActivating || IsActivated)) Task.Run(() => PollStatusAsync(_orderId.Value));
        }

        /// <summary>
        /// Cancellation is checked only at the top of the polling loop, so a request or delay
        /// already under way still completes first.
        /// </summary>
        public void OnDisappearing() => _polling?.Cancel();

        private async Task StartAsync()
        {
            IsActivating = true;
            try
            {
                var response = await DI.Get<IDriverServiceClient>().StartChargingSession(new ChargeActivationStartRequestDTO
                {
                    EvseId = EvseId,
                    SubscriptionId = Subscription.SubscriptionId
                });
                var result = new ChargeCommandResult(response);
                // A failing code and a missing order id both end the attempt, since without an id
                // there is no status to poll.
                if (!result.Code.IsSuccess() || !result.OrderId.HasValue)
                {
                    IsActivating = false;
                    await ShowErrorAndLeaveAsync(result.Code.GetLocalizedDescription());
                    return;
                }

                _orderId = result.OrderId;
                // The order id is used as the start command id whose status is polled.
                await PollStatusAsync(_orderId.Value);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                IsActivating = false;
                await ShowErrorAndLeaveAsync(Errors.Temporary_Error_Message);
            }
        }

        /// <summary>
        /// Asks for the start command's status every two seconds: activated, then started, which
        /// opens the transactions; an error or the time-out ends the wait.
        /// </summary>
        private async Task PollStatusAsync(int startCommandId)
        {
            // Each poll keeps its own source, so an older poll ends once its page has disappeared.
            var polling = _polling = new CancellationTokenSource();
            var timeout = DateTimeOffset.Now.AddSeconds(POLLING_TIMEOUT_SECONDS);
            while (!polling.IsCancellationRequested)
            {
                var status = (await DI.Get<IDriverServiceClient>().GetChargingSessionStatusFromStartCommand(startCommandId)).Status.GetStatusValue();
                if (status.IsError())
                {
                    // The loop may run on a background task started by OnAppearing, so the alert
                    // and navigation are marshalled to the main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsActivating = false;
                        await ShowErrorAndLeaveAsync(Errors.Temporary_Error_Message);
                    });
                    return;
                }

                // One stage shows at a time: authorizing until activated, then starting.
                IsActivated = status >= SessionStatus.ACTIVATED;
                IsActivating = !IsActivated;
                // Reaching STARTED and running out of time both lead to the transactions tab
                // rather than an error. For example, a status still at ACTIVATED after 20 seconds
                // exits here. The comparisons rely on SessionStatus values being ordered by
                // progress.
                if (status >= SessionStatus.STARTED || DateTimeOffset.Now > timeout)
                {
                    // Cleared so that OnAppearing does not restart polling for a finished command.
                    _orderId = null;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsActivating = false;
                        await Navigation.PopAsync();
                        new ChangeNavigationTab().TryExecute(PageIdentifier.TransactionsPage);
                    });
                    return;
                }

                // Task.Delay is given no token, so a cancel can leave up to two more seconds
                // before the loop notices it.
                await Task.Delay(2000);
            }
        }

        private async Task RequestAccessAsync(ChargingStationAccessRequestDTO request)
        {
            var code = await DI.Get<IDriverServiceClient>().RequestChargingStationAccess(request);
            if (!code.IsSuccess())
            {
                await ShowErrorAndLeaveAsync(code.GetLocalizedDescription());
                return;
            }

            // Moves the page from the access-required state to the pending one, the same state
            // Load shows when the summary reports a pending request.
            RequireAccess = false;
            AccessRequestPending = true;
        }

        private async Task ShowErrorAndLeaveAsync(string message)
        {
            // Every error path ends here. The alert is awaited before the page is popped, so the
            // driver sees it before leaving.
            await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, message, Views.Common_OK);
            await Navigation.PopAsync();
        }
    }
}
