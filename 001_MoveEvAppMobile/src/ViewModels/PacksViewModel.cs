/*
 * Loads the packs already activated and the packs that can still be activated for the subscription
 * selected in MainViewModel, and exposes them with readiness and any-active flags for binding.
 * Load fetches both through the driver service client, rounds each activable pack's VAT price, and
 * sets IsReady only after every step completes. The owned activation command drives refreshes: its
 * Executing event clears the lists and readiness, and its Executed event runs Load again when the
 * command produced a subscription. Errors are reported to App Center Crashes and shown as a
 * temporary-error alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Command = Xamarin.Forms.Command;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class PacksViewModel : BaseViewModel
    {
        private ActivatedPacksSubscriptionDTO _subscriptions;
        private IReadOnlyCollection<ActivableActivationPackDTO> _activablesActivationPacks;
        private MainViewModel _mainViewModel;
        private bool _areAnyPackActive;
        private bool _isReady;
        public ActivatedPacksSubscriptionDTO ActivatedPacksSubscriptions
        {
            get => _subscriptions;
            set
            {
                if (Equals(_subscriptions, value))
                    return;

                _subscriptions = value;
                OnPropertyChanged(nameof(ActivatedPacksSubscriptions));
            }
        }

        public IReadOnlyCollection<ActivableActivationPackDTO> ActivablesActivationPacks
        {
            get => _activablesActivationPacks;
            set
            {
                if (Equals(ActivablesActivationPacks, value))
                    return;

                _activablesActivationPacks = value;
                OnPropertyChanged(nameof(ActivablesActivationPacks));
            }
        }

        public ActivateActivationPackCommand ActivateActivationPackCommand { get; }

        public MainViewModel MainViewModel
        {
            get => _mainViewModel;
            set
            {
                if (Equals(_mainViewModel, value))
                    return;

                _mainViewModel = value;
                OnPropertyChanged(nameof(MainViewModel));
            }
        }

        public bool AreAnyPackActive
        {
            get => _areAnyPackActive;
            set
            {
                if (_areAnyPackActive == value)
                    return;

                _areAnyPackActive = value;
                OnPropertyChanged(nameof(AreAnyPackActive));
            }
        }

        public bool IsReady
        {
            get => _isReady;
            set
            {
                if (_isReady == value)
                    return;

                _isReady = value;
                OnPropertyChanged(nameof(IsReady));
            }
        }

        /// <summary>
        /// The command is created and its handlers attached once per view model. Both handlers
        /// marshal onto the main thread, so the bound state is changed there whichever thread
        /// raises the events.
        /// </summary>
        public PacksViewModel()
        {
            _mainViewModel = DI.Get<MainViewModel>();
            ActivatedPacksSubscriptions = null;
            ActivablesActivationPacks = null;
            IsReady = false;
            ActivateActivationPackCommand = new ActivateActivationPackCommand();
            ActivateActivationPackCommand.Executed += ActivateActivationPackCommand_Executed;
            ActivateActivationPackCommand.Executing += ActivateActivationPackCommand_Executing;
        }

        private void ActivateActivationPackCommand_Executing(object sender, ResultEventArgs<object> e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ActivatedPacksSubscriptions = null;
                ActivablesActivationPacks = null;
                IsReady = false;
            });
        }

        private void ActivateActivationPackCommand_Executed(object sender, ResultEventArgs<ActivatedPacksSubscriptionDTO> e)
        {
            // A null result skips the reload, so the cleared, not-ready state left by the
            // Executing handler remains until Load is called again.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (e.Value != null)
                    await Load();
            });
        }

        public async Task Load()
        {
            try
            {
                IsReady = false;

                var currentSubscription = DI.Get<MainViewModel>().Subscription;

                // With no selected subscription id, the method returns with IsReady false and both
                // lists unchanged. A null Subscription instead throws inside the try and ends in
                // the alert.
                if (currentSubscription.SubscriptionId == null)
                    return;

                var subscriptionId = (int)currentSubscription.SubscriptionId;

                ActivatedPacksSubscriptions =
                    await DI.Get<IDriverServiceClient>().GetActivatedPacksSubscription(subscriptionId);

                var activablesActivationPack =
                    await DI.Get<IDriverServiceClient>().GetActivablesActivationPack(subscriptionId);

                // ToArray runs the rounding once, where a lazy sequence would round again on every
                // enumeration by the view. The rounded value is written into each DTO itself.
                ActivablesActivationPacks = activablesActivationPack.Select(a =>
                {
                    a.PriceVAT = PriceHelper.RoundPriceToFifth(a.PriceVAT);
                    return a;
                }).ToArray();

                AreAnyPackActive = ActivatedPacksSubscriptions.ActivatedActivationPacks.Count > 0 ||
                                   ActivatedPacksSubscriptions.ActivatedAutorenewedPacks.Count > 0;

                IsReady = true;
            }
            catch (Exception e)
            {
                // IsReady stays false, but a property assigned before the failure keeps its new
                // value. If the second fetch fails, ActivatedPacksSubscriptions holds the new
                // result while ActivablesActivationPacks keeps whatever it held before.
                Crashes.TrackError(e);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                return;
            }
        }


    }
}
