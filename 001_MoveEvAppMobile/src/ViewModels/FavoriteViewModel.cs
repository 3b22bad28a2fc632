/*
 * Loads the hubs for a favorites list from the REST client, turns each into a model with
 * distances, and sorts them nearest first. A failure that is not a cancellation marks the view
 * offline and shows an alert at most once a minute, tracked by _nextError. It is then reported to
 * App Center and rethrown to the caller. A successful search clears both the offline flag and the
 * throttle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using JetBrains.Annotations;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.Localization;
using Move.EvApp.Shared.Services.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.ViewModels
{
    [PublicAPI]
    public class FavoriteViewModel : BaseViewModel
    {
        private readonly IRestApiServiceClient _onlineService;
        private readonly IDeviceService _deviceService;

        /// <summary>
        /// Earliest time the next load-error alert may appear; default means no throttle is active,
        /// so the next error alerts at once.
        /// </summary>
        private DateTime _nextError;

        private Position _position;
        public Position Position
        {
            get => _position;
            set => SetProperty(ref _position, value);
        }

        private bool _isOffline;
        public bool IsOffline
        {
            get => _isOffline;
            set => SetProperty(ref _isOffline, value);
        }

        public FavoriteViewModel(IRestApiServiceClient onlineService, IDeviceService deviceService)
        {
            _onlineService = onlineService;
            _deviceService = deviceService;

            Title = Shared.Localization.Views.Mobile_Tab_Map;
        }

        [NotNull]
        public async Task<HubWithDistance<HubListLightDto>[]> GetFavoriteHubsAsync(
            [NotNull] List<FavoriteListDTO> favorites,
            CancellationToken cancellationToken)
        {
            IReadOnlyCollection<HubListLightDto> hubs;

            try
            {
                hubs = await _onlineService.SearchFavoriteAsync(favorites, cancellationToken);

                // Resetting the throttle here lets the first error after a success show an alert
                // immediately.
                _nextError = default;
                IsOffline = false;
            }
            catch (Exception exc) when (!cancellationToken.IsCancellationRequested)
            {
                // Not reached for cancellations because of the filter above, so a cancelled search
                // neither flags offline nor shows an alert.
                await DisplayLoadErrorAsync();

                Crashes.TrackError(exc);

                hubs = null;

                throw;
            }

            // The camera position and the device's last known location are both taken once, so
            // every hub is measured from the same two points.
            var cameraPosition = Position;
            var geoLocation = _deviceService.GetLastLocation();

            // The sort key prefers GPS distance, then camera distance, then 0; for example, a hub
            // with GPS distance 2 sorts after one with no GPS distance but a camera distance of
            // 1.5, and hubs with neither come first.
            return hubs.Select(h => h.ToModel(cameraPosition, geoLocation))
                .OrderBy(e => e.GeoDistance ?? e.CameraDistance ?? 0)
                .ToArray();
        }

        private Task DisplayLoadErrorAsync()
        {
            IsOffline = true;

            // Example: errors at 10:00:00 and 10:00:30; the first shows the alert and sets
            // _nextError to 10:01:00, while the second only sets IsOffline.
            if (_nextError != default && DateTime.Now < _nextError)
            {
                return Task.CompletedTask;
            }

            _nextError = DateTime.Now.AddMinutes(1);

            return Application.Current.MainPage.DisplayAlert(
                Errors.RestAPI_Error_Title,
                Errors.RestAPI_Search_Common,
                Shared.Localization.Views.Common_OK);
        }
    }
}
