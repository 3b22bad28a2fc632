/*
 * Loads the self-service rental subscriptions linked to the current main subscription and exposes
 * them, with busy and ready flags, for a station screen to bind to. LoadAsync stores the
 * navigation and fetches the list through the driver service client only when a subscription id
 * exists. It then marks the view ready and creates the cancel command, whose callback refetches
 * the list on success or shows a temporary-error alert otherwise.
 */
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class StationSelfServiceViewModel : BaseViewModel
    {
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();

        private INavigation _navigation;
        public INavigation Navigation
        {
            get => _navigation;
            set => SetField(ref _navigation, value);
        }

        private bool _isReady;
        public bool IsReady
        {
            get => _isReady;
            private set => SetField(ref _isReady, value);
        }

        private List<RentalSubscriptionDTO> _rentalSelfServiceSubscriptions;
        public List<RentalSubscriptionDTO> RentalSelfServiceSubscriptions
        {
            get => _rentalSelfServiceSubscriptions;
            private set => SetField(ref _rentalSelfServiceSubscriptions, value);
        }

        private CancelRentalSelfServiceSubscriptionCommand _cancelRentalSelfServiceSubscriptionCommand;
        
        public CancelRentalSelfServiceSubscriptionCommand CancelRentalSelfServiceSubscriptionCommand
        {
            get => _cancelRentalSelfServiceSubscriptionCommand;
            set => SetField(ref _cancelRentalSelfServiceSubscriptionCommand, value);
        }

        public async Task LoadAsync(INavigation navigation)
        {
            Navigation = navigation;

            IsBusy = true;

            // Without a subscription id no fetch runs, so the list stays null, yet IsReady still
            // becomes true below.
            if (MainViewModel.Subscription != null && MainViewModel.Subscription.SubscriptionId != null)
            {
                await CheckIfSubscriptionHasActiveSelfServiceRentals();
            }

            IsBusy = false;
            IsReady = true;

            // The command is only assigned after the first load has finished, so until then a
            // binding to it sees null.
            CancelRentalSelfServiceSubscriptionCommand = new CancelRentalSelfServiceSubscriptionCommand(async (success) =>
            {
                if (success)
                {
                    await CheckIfSubscriptionHasActiveSelfServiceRentals();
                }
                else
                {
                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                }
            });
        }

        private async Task CheckIfSubscriptionHasActiveSelfServiceRentals()
        {
            var subscription = DI.Get<MainViewModel>().Subscription;
            // Returning here leaves any previously loaded list in place.
            if (subscription?.SubscriptionId == null)
            {
                return;
            }

            try
            {
                var subscriptionId = subscription.SubscriptionId.Value;
                // The whole list is replaced, so SetField raises one change notification for the
                // new collection; if the call throws, the earlier list is kept.
                RentalSelfServiceSubscriptions = await DI.Get<IDriverServiceClient>().GetAllRentalSelfServiceSubscriptionForSubscription(subscriptionId);
            }
            catch (Exception ex)
            {
                // The error is recorded first, then the alert is awaited, so callers resume only
                // after the user dismisses it.
                Crashes.TrackError(ex);
                await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
            }
        }
    }
}
