/*
 * Backs the AndCharge screen. It loads a summary of the driver's AndCharge status from the service
 * client and opens a registration URL built from an activation code. LoadAsync drives the first
 * load: it runs CheckSubscriptionCommand, then refreshes the summary only when MainViewModel's
 * current subscription has AndCharge. The same refresh runs again whenever MainViewModel raises
 * SubscriptionSelected, so both paths share IsAndChargeLoading and AndChargeSummary. A false
 * result from the subscription check clears MainViewModel's subscription. Service errors are sent
 * to crash tracking and shown to the user as a generic alert.
 */
using Microsoft.AppCenter.Crashes;
using IDictionary = System.Collections.Generic.IDictionary<string, string>;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Errors = Move.EvApp.Shared.Localization.Errors;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class AndChargeViewModel : BaseViewModel
    {
        private ICommand _andChargeRegistrationCommand;
        private bool _isReady;
        private bool _isAndChargeLoading;
        private SummaryDTO _andChargeSummary;
        public ICommand AndChargeRegistrationCommand
        {
            get => _andChargeRegistrationCommand;
            set
            {
                if (Equals(_andChargeRegistrationCommand, value)) return;
                _andChargeRegistrationCommand = value;
                RaisePropertyChanged(nameof(AndChargeRegistrationCommand));
            }
        }

        /// <summary>
        /// The private setter keeps this under the view model's control; it turns true only at the
        /// end of LoadAsync and nothing in this class sets it back to false.
        /// </summary>
        public bool IsReady
        {
            get => _isReady;
            private set
            {
                if (_isReady == value) return;
                _isReady = value;
                RaisePropertyChanged(nameof(IsReady));
            }
        }

        public MainViewModel MainViewModel { get; }

        /// <summary>
        /// Set true for the span of a summary refresh or a registration request, and reset in their
        /// finally blocks so it falls back to false after failures too.
        /// </summary>
        public bool IsAndChargeLoading
        {
            get => _isAndChargeLoading;
            set
            {
                if (_isAndChargeLoading == value) return;
                _isAndChargeLoading = value;
                RaisePropertyChanged(nameof(IsAndChargeLoading));
            }
        }

        public SummaryDTO AndChargeSummary
        {
            get => _andChargeSummary;
            set
            {
                if (Equals(_andChargeSummary, value)) return;
                _andChargeSummary = value;
                RaisePropertyChanged(nameof(AndChargeSummary));
            }
        }

        public ICommand LoadAndChargeSummaryCommand { get; }

        /// <summary>
        /// Use for refreshing the existing subscription status
        /// </summary>
        public AbstractCommand<bool> CheckSubscriptionCommand { get; }

        public AndChargeViewModel()
        {
            // Resolved first because the subscription event hookup at the end of the constructor
            // needs this instance.
            MainViewModel = DI.Get<MainViewModel>();
            LoadAndChargeSummaryCommand = new LoadAndChargeSummaryCommand(this);
            CheckSubscriptionCommand = new CheckSubscriptionCommand();
            // The check's outcome reaches this class only through this handler, so it is attached
            // before LoadAsync can execute the command.
            CheckSubscriptionCommand.Executed += OnCheckSubscriptionExecuted;
            AndChargeRegistrationCommand = new BaseCommand(OnAndChargeRegistrationCommand);
            MainViewModel.SubscriptionSelected += OnSubscriptionSelected;
        }

        public async Task LoadAsync()
        {
            IsBusy = true;

            // The command's result is not read here; a false value is acted on in
            // OnCheckSubscriptionExecuted.
            CheckSubscriptionCommand.TryExecute(true);

            // If there is an AndCharge subscription currently loaded, update its status to ensure it is in sync with the portal.
            if (MainViewModel.Subscription?.HasAndCharge is true)
            {
                await RefreshAndChargeSummaryAsync();
            }

            IsBusy = false;
            IsReady = true;
        }

        private async Task RefreshAndChargeSummaryAsync()
        {
            IsAndChargeLoading = true;

            try
            {
                // The client is resolved from DI on each refresh, not cached in a field.
                AndChargeSummary = await DI.Get<IAndChargeServiceClient>().GetSummary();
            }
            catch (System.Exception err)
            {
                Crashes.TrackError(err);
                // The alert is awaited inside the catch, so IsAndChargeLoading stays true until
                // the user dismisses it.
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                IsAndChargeLoading = false;
            }
        }

        private async void OnCheckSubscriptionExecuted(object sender, ResultEventArgs<bool> args)
        {
            // Only a false result has an effect; a true result leaves the current subscription
            // untouched.
            if (!args.Value)
            {
                MainViewModel.ClearSubscription();
            }
        }

        private async void OnAndChargeRegistrationCommand(object p)
        {
            IsAndChargeLoading = true;

            try
            {
                var activationInformation = await DI.Get<IAndChargeServiceClient>().GetActivationCode();
                // The format's placeholders take, in index order, the activation code {0}, the
                // partner id {1} and the driver id {2} from one response.
                var andChargeUrl =
                    string.Format(AppSettings.UrlService.AndChargeUrlFormat, activationInformation.ActivationCode,
                        activationInformation.PartnerId, activationInformation.DriverId);
                // because of a bug on iOS, the url must be opened by iOS Safari instead of the native browser view
                if (DI.RuntimePlatform == "iOS") { OpenUri.Open(andChargeUrl); }
                else { Browser.OpenAsync(new System.Uri(andChargeUrl)); }
            }
            catch (System.Exception err)
            {
                Crashes.TrackError(err);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
            finally
            {
                IsAndChargeLoading = false;
            }
        }

        /// <summary>
        /// Raised by MainViewModel each time a subscription is selected; a null subscription or one
        /// without AndCharge leaves the current summary as it was.
        /// </summary>
        private async void OnSubscriptionSelected(object sender, SubscriptionDTO subscription)
        {
            // Refresh the AndCharge summary and status each time a subscription is loaded
            if (subscription?.HasAndCharge is true)
            {
                await RefreshAndChargeSummaryAsync();
            }
        }
    }
}
