using System;
using System.Collections.Generic;
using Move.EvApp.Generated.Portal.V1;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Helpers;

namespace Move.EvApp.Mobile.ViewModels
{
    /// <summary>
    /// The signed-in driver and the subscription that the app uses; the choice of subscription is
    /// kept in the settings.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        private const string SubscriptionKey = "SelectedSubscriptionId";
        private ContactDTO _contact;
        private SubscriptionDTO _subscription;
        private IReadOnlyCollection<SubscriptionDTO> _subscriptions;

        public event EventHandler<SubscriptionDTO> SubscriptionSelected;

        public ContactDTO Contact
        {
            get => _contact;
            set => SetProperty(ref _contact, value);
        }

        public SubscriptionDTO Subscription
        {
            get => _subscription;
            private set => SetProperty(ref _subscription, value);
        }

        public IReadOnlyCollection<SubscriptionDTO> Subscriptions
        {
            get => _subscriptions;
            set => SetProperty(ref _subscriptions, value);
        }

        /// <summary>
        /// The id of the subscription chosen last, also after a restart.
        /// </summary>
        public int? SelectedSubscriptionId =>
            SettingsHelper.TryGetSettingsValue(SubscriptionKey, out int id) ? id : null;

        public void SelectSubscription(SubscriptionDTO subscription)
        {
            if (subscription == null) return;
            Subscription = subscription;
            SettingsHelper.SetSettingsValue(SubscriptionKey, subscription.SubscriptionId);
            SubscriptionSelected?.Invoke(this, subscription);
        }

        /// <summary>
        /// Forgets the driver and the subscription, as when the driver signs out.
        /// </summary>
        public void ClearSubscription()
        {
            Subscription = null;
            Subscriptions = null;
            Contact = null;
            SettingsHelper.RemoveSettingsValue(SubscriptionKey);
        }
    }
}
