/*
 * Loads the current promotion and decides whether the start-up popup may open it, by comparing the
 * promotion's Id with the single Guid stored under DismissedKey. DoNotRepeatCurrentPromotion
 * stores the current Id there, so only that promotion is suppressed. A later promotion with a
 * different Id shows again.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Shared.DTOs.Promotion;
using Move.EvApp.Shared.Services.Interfaces;

namespace Move.EvApp.Mobile.ViewModels
{
    /// <summary>
    /// The promotion that the start-up popup shows, unless the driver asked not to see it again.
    /// </summary>
    public class StartPopupViewModel : BaseViewModel
    {
        private const string DismissedKey = "DismissedPromotionId";
        private readonly IRestApiServiceClient _restApiServiceClient;
        private PromotionDto _currentPromotion;
        private bool _canOpenCurrentPromotion;

        public StartPopupViewModel(IRestApiServiceClient restApiServiceClient) => _restApiServiceClient = restApiServiceClient;

        public PromotionDto CurrentPromotion
        {
            get => _currentPromotion;
            private set => SetProperty(ref _currentPromotion, value);
        }

        public bool CanOpenCurrentPromotion
        {
            get => _canOpenCurrentPromotion;
            private set => SetProperty(ref _canOpenCurrentPromotion, value);
        }

        public async Task LoadAsync()
        {
            try
            {
                CurrentPromotion = await _restApiServiceClient.GetCurrentPromotionAsync(CancellationToken.None);
                // Example: a stored Guid A with current promotion A gives false. Current promotion
                // B, or nothing stored, gives true. No promotion at all gives false.
                CanOpenCurrentPromotion = CurrentPromotion != null
                    && !(SettingsHelper.TryGetSettingsValue(DismissedKey, out Guid dismissed) && dismissed == CurrentPromotion.Id);
            }
            catch (Exception e)
            {
                // A failed fetch leaves CurrentPromotion at its previous value and keeps the popup
                // from opening.
                Crashes.TrackError(e);
                CanOpenCurrentPromotion = false;
            }
        }

        public void DoNotRepeatCurrentPromotion()
        {
            if (CurrentPromotion == null) return;
            // Overwrites any earlier dismissed Id, so only the latest one is remembered.
            SettingsHelper.SetSettingsValue(DismissedKey, CurrentPromotion.Id);
            CanOpenCurrentPromotion = false;
        }
    }
}
