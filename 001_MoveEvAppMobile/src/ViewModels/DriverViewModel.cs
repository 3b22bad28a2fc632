/*
 * Backs the driver page. The constructor takes the shared MainViewModel from the container, builds
 * the page, subscription-check and authenticate commands, and subscribes to the check command's
 * result and to MainViewModel's SubscriptionSelected event. LoadAsync starts the subscription
 * check. When the current subscription has an id, it then fetches the activatable pack count and
 * the rental subscription count through the driver service client, and it sets IsReady only after
 * that. Selecting another subscription later repeats the same fetch, and a check that reports
 * false clears the subscription in MainViewModel.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using JetBrains.Annotations;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.DependencyInjection;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    [PublicAPI]
    public class DriverViewModel : BaseViewModel
    {
        private ICommand _authenticateCommand;
        public ICommand AuthenticateCommand
        {
            get => _authenticateCommand;
            set => SetProperty(ref _authenticateCommand, value);
        }

        private ICommand _openAbout;
        public ICommand OpenAbout
        {
            get => _openAbout;
            set => SetProperty(ref _openAbout, value);
        }

        private ICommand _openDriverAccount;
        public ICommand OpenDriverAccount
        {
            get => _openDriverAccount;
            set => SetProperty(ref _openDriverAccount, value);
        }

        /// <summary>
        /// Becomes true at the end of LoadAsync and is not reset anywhere in this class; the
        /// private setter keeps LoadAsync as its only writer.
        /// </summary>
        private bool _isReady;
        public bool IsReady
        {
            get => _isReady;
            private set => SetProperty(ref _isReady, value);
        }

        public MainViewModel MainViewModel { get; }

        /// <summary>
        /// Keeps its previous value when there is no subscription id or when the fetch throws
        /// before assigning it.
        /// </summary>
        private long _numberActivableActivationPacks;
        public long NumberActivableActivationPacks
        {
            get => _numberActivableActivationPacks;
            set => SetProperty(ref _numberActivableActivationPacks, value);
        }

        private long _numberOfRentalSubscriptions;
        public long NumberOfRentalSubscriptions
        {
            get => _numberOfRentalSubscriptions;
            set => SetProperty(ref _numberOfRentalSubscriptions, value);
        }

        public AbstractCommand<bool> CheckSubscriptionCommand { get; }

        public DriverViewModel()
        {
            // Resolved once, so the event subscriptions below and the subscription checks in
            // LoadAsync all use this same instance.
            MainViewModel = DI.Get<MainViewModel>();

            OpenAbout = new OpenPageCommand<AboutPage>();
            OpenDriverAccount = new OpenPageCommand<DriverAccountPage>();
            CheckSubscriptionCommand = new CheckSubscriptionCommand();
            // The check's outcome comes back through this event rather than from TryExecute, so
            // the clearing logic lives in the handler.
            CheckSubscriptionCommand.Executed += OnCheckSubscriptionCommandExecuted;
            AuthenticateCommand = new AuthenticateCommand();

            // Re-fetches both counts whenever a subscription is selected elsewhere, without
            // LoadAsync being called again.
            MainViewModel.SubscriptionSelected += OnSubscriptionSelected;
        }

        public async Task LoadAsync()
        {
            IsBusy = true;

            // The argument true is passed through to the check command; its result is handled only
            // in OnCheckSubscriptionCommandExecuted.
            CheckSubscriptionCommand.TryExecute(true);

            if (MainViewModel.Subscription != null)
            {
                if (MainViewModel.Subscription.SubscriptionId != null)
                {
                    await RefreshAndLoadNumberActivatableActivationPacks();
                }
            }

            IsBusy = false;
            // Set after IsBusy is cleared, so both properties are false/true in that order once
            // loading finishes, including when the fetch failed and was caught.
            IsReady = true;
        }

        private async Task RefreshAndLoadNumberActivatableActivationPacks()
        {
            try
            {
                // Re-reads the subscription and re-checks its id, because the event path only
                // checks for a non-null subscription.
                var subscription = DI.Get<MainViewModel>().Subscription;

                if (subscription?.SubscriptionId != null)
                {
                    var subscriptionId = subscription.SubscriptionId.Value;
                    // The two counts are fetched one after the other; if the first call throws,
                    // neither property changes, and if the second throws, only the pack count is
                    // updated.
                    NumberActivableActivationPacks = await DI.Get<IDriverServiceClient>().GetNumberOfActivablePacks(subscriptionId);
                    NumberOfRentalSubscriptions = await DI.Get<IDriverServiceClient>().GetCountRentalSubscriptionForSubscription(subscriptionId);
                }
            }
            catch (Exception exc)
            {
                // Any failure is logged to App Center and shown as a generic temporary-error alert
                // instead of propagating out of LoadAsync or the event handler.
                Crashes.TrackError(exc);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Shared.Localization.Views.Common_OK);
            }
        }

        private async void OnCheckSubscriptionCommandExecuted(object sender, ResultEventArgs<bool> args)
        {
            // Only an explicit false clears the subscription; true leaves it untouched.
            if (args.Value == false)
            {
                MainViewModel.ClearSubscription();
            }
        }

        private async void OnSubscriptionSelected(object sender, Generated.Portal.V2.SubscriptionDTO subscription)
        {
            if (MainViewModel.Subscription != null)
            {
                await RefreshAndLoadNumberActivatableActivationPacks();
            }
        }
    }
}
