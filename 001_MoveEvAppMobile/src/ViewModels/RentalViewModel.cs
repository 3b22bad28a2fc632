/*
 * Fetches the rental subscriptions of the subscription selected in MainViewModel for display.
 * LoadAsync marks itself busy while fetching, then sets IsBusy false and IsReady true whether or
 * not a subscription is selected. It does the same after a fetch error, which is caught inside.
 * IsReady therefore means loading finished, not that rentals exist.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V4;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class RentalViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once when the view model is built. CheckIfSubscriptionHasActiveRentals reads
        /// the subscription through the container again instead.
        /// </summary>
        public MainViewModel MainViewModel { get; } = DI.Get<MainViewModel>();

        private bool _isReady;
        private List<RentalSubscriptionDTO> _rentalSubscriptions;

        public bool IsReady
        {
            get => _isReady;
            private set
            {
                if (_isReady == value)
                    return;

                _isReady = value;
                OnPropertyChanged(nameof(IsReady));
            }
        }

        public List<RentalSubscriptionDTO> RentalSubscriptions
        {
            get => _rentalSubscriptions;
            private set
            {
                if (Equals(RentalSubscriptions, value))
                    return;

                _rentalSubscriptions = value;
                OnPropertyChanged(nameof(RentalSubscriptions));
            }
        }

        public async Task LoadAsync()
        {
            IsBusy = true;

            // Both branches end in the same state. The fetch happens only when a subscription with
            // an id is selected.
            if (MainViewModel.Subscription != null && MainViewModel.Subscription.SubscriptionId.HasValue)
            {
                await CheckIfSubscriptionHasActiveRentals();
                IsBusy = false;
                IsReady = true;
            }
            else
            {
                IsBusy = false;
                IsReady = true;
            }
        }

        private async Task CheckIfSubscriptionHasActiveRentals()
        {
            var sub = DI.Get<MainViewModel>().Subscription;
            if (sub != null && sub.SubscriptionId != null)
            {
                var subId = sub.SubscriptionId.Value;

                try
                {
                    // On failure, or when no subscription is selected, RentalSubscriptions keeps
                    // its previous list, which is null before the first successful fetch.
                    RentalSubscriptions = await DI.Get<IDriverServiceClient>().GetAllRentalSubscriptionForSubscription(subId);
                }
                catch(Exception e)
                {
                    Crashes.TrackError(e);
                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                }
            }
        }
    }
}
