using System;
using Move.EvApp.Mobile.Helpers;

namespace Move.EvApp.Mobile.Services
{
    /// <summary>
    /// The app's configuration. The portal's base address comes from the setting
    /// MOVE_EVAPP_PORTAL_URL, and that of its integration stage from MOVE_EVAPP_PORTAL_INT_URL.
    /// </summary>
    public static class AppSettings
    {
        public const string ClientScope = "openid email offline_access";

        public static UrlService UrlService { get; } = new UrlService();
    }

    /// <summary>
    /// Every address of the operator's portal that the app calls, built from its base address.
    /// </summary>
    public class UrlService
    {
        private const string IntegrationKey = "IsConnectedToIntegration";

        public string ClientId => "move-evapp";

        public event EventHandler IsConnectedToIntegrationChanged;

        /// <summary>
        /// The driver may switch the app to the portal's integration stage; the choice is kept.
        /// </summary>
        public bool IsConnectedToIntegration
        {
            get => SettingsHelper.TryGetSettingsValue(IntegrationKey, out bool value) && value;
            set
            {
                SettingsHelper.SetSettingsValue(IntegrationKey, value);
                IsConnectedToIntegrationChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Uri ServiceUri => new Uri(BaseAddress(IsConnectedToIntegration ? "MOVE_EVAPP_PORTAL_INT_URL" : "MOVE_EVAPP_PORTAL_URL"));

        public Uri AuthorizeUri => Address("oauth/authorize");
        public Uri AccessTokenUri => Address("oauth/token");
        public Uri LogoutUri => Address("oauth/logout");

        /// <summary>
        /// The app's own address, which the portal sends the sign-in back to.
        /// </summary>
        public Uri RedirectUri => new Uri("ch.move.evapp:/oauth2redirect");

        public Uri StationLightDetailsUri(long chargingStationId) => Address($"api/v2/move/station/light/{chargingStationId}");
        public Uri RatingStationsLocationAvgUri => Address("api/v2/move/ratings/average");
        public Uri ConveniencesLevelRatingsUri => Address("api/v2/move/ratings/conveniences");
        public Uri LocationsPhotosMinimized => Address("api/v2/move/photos/minimized");
        public Uri LocationsPhotoOriginal => Address("api/v2/move/photos/original");

        public Uri AndChargeActivationUri => Address("api/v1/andcharge/activation");
        public Uri AndChargeSummaryUri => Address("api/v1/andcharge/summary");
        public Uri AndChargePayUri(int transactionId) => Address($"api/v1/andcharge/pay/{transactionId}");

        /// <summary>
        /// The partner's registration page: activation code, partner id and driver id.
        /// </summary>
        public string AndChargeUrlFormat => ServiceUri + "andcharge/register?code={0}&partner={1}&driver={2}";

        private Uri Address(string path) => new Uri(ServiceUri, path);

        private static string BaseAddress(string setting)
        {
            var address = Environment.GetEnvironmentVariable(setting)
                ?? Environment.GetEnvironmentVariable("MOVE_EVAPP_PORTAL_URL")
                ?? throw new InvalidOperationException("The setting MOVE_EVAPP_PORTAL_URL names no portal address.");
            return address.EndsWith("/") ? address : address + "/";
        }
    }
}
