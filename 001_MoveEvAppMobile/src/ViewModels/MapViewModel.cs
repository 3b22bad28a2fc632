/*
 * Serves the map screen: it turns the current camera and the saved hub filter into zone or
 * hub-list queries, sends them to the online service, and falls back to the offline store when the
 * online call fails. Camera position and filter are kept in settings, so GetLastPosition,
 * GetInitialPosition and GetHubsAsync read what GetZoneAsync last wrote. A one-entry cache
 * (_lastPosition, _lastResult) answers repeated zone requests and is dropped when the filter
 * changes or a load fails. LoadDetailsAsync fills the selected hub first from the offline store
 * and then from the online service, cancelling the previous call's online request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Interfaces;
using Move.EvApp.Shared.DTOs.Map;
using Move.EvApp.Shared.DTOs.MapClustering;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.ViewModels
{
    using Views = Move.EvApp.Shared.Localization.Views;

    public class MapViewModel : BaseViewModel
    {
        /// <summary>
        /// Computed once for the type from DI.AppId and used whenever no usable camera position is
        /// stored.
        /// </summary>
        private static readonly Position DefaultPosition = MapExtensions.GetDefaultPosition(DI.AppId);


        private readonly IOnlineMapPinsService _onlineService;
        private readonly IOfflineMapPinsService _offlineService;
        private readonly IDeviceService _deviceService;

        /// <summary>
        /// Source of the newest LoadDetailsAsync call that is still running or that failed; the
        /// next call cancels it.
        /// </summary>
        private CancellationTokenSource _src;

        /// <summary>
        /// Cache of the last successful online GetZoneAsync: the pins and, below, the camera they
        /// were fetched for. Both fields are always set together and cleared together.
        /// </summary>
        private Pin[] _lastResult;
        private MapPosition _lastPosition;

        public Pin SelectedPin
        {
            get => _selectedPin;
            set
            {
                if (_selectedPin == value) return;

                _selectedPin = value;

                OnPropertyChanged();
            }
        }

        public IHubLightDto SelectedHubLight
        {
            get => _selectedHubLight;
            set
            {
                if (Equals(_selectedHubLight, value)) return;

                _selectedHubLight = value;

                OnPropertyChanged();
            }
        }

        public HubWithDistance<Shared.DTOs.Hubs.HubDto> SelectedHub
        {
            get => _selectedHub;
            set
            {
                if (Equals(_selectedHub, value)) return;

                _selectedHub = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reference point for CameraDistance in GetHubsAsync and LoadDetailsAsync.
        /// </summary>
        public Position? Position
        {
            get => _position;
            set
            {
                if (Nullable.Equals(_position, value)) return;

                _position = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set to true by DisplayLoadErrorAsync and back to false after any successful online call.
        /// </summary>
        public bool IsOffline
        {
            get => _isOffline;
            set
            {
                if (_isOffline == value) return;

                _isOffline = value;

                OnPropertyChanged();
            }
        }

        public HubFilter Filter
        {
            // Not cached: each get builds a fresh HubFilter from settings, or returns a default
            // one when nothing is stored.
            get
            {
                if (!SettingsHelper.TryGetSettingsValue(out SerializedHubFilter
                    serializedFilter)) return new HubFilter();

                var filter = new HubFilter();
                filter.Deserialize(serializedFilter);

                return filter;
            }
            set
            {
                // Compares with a copy rebuilt from settings, so the early return depends on
                // HubFilter's own equality.
                if (Equals(Filter, value)) return;

                if (value == null) value = new HubFilter();

                SettingsHelper.SetSettingsValue(value.Serialize());

                // A new filter makes the cached pins stale, so the next GetZoneAsync call
                // refetches even for the same camera.
                _lastPosition = null;
                _lastResult = null;

                OnPropertyChanged();
            }
        }


        private SaveFilterCommand _saveFilterCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public AbstractCommand SaveFilterCommand => _saveFilterCommand ??= new SaveFilterCommand();

        private SetMapPositionCommand _setMapPositionCommand;
        public AbstractCommand SetMapPositionCommand => _setMapPositionCommand ??= new SetMapPositionCommand();
        
        public MapViewModel(IOnlineMapPinsService onlineService, IOfflineMapPinsService offlineService, IDeviceService deviceService)
        {
            _onlineService = onlineService;
            _offlineService = offlineService;
            _deviceService = deviceService;

            Title = Views.Mobile_Tab_Map;
        }

        /// <summary>
        /// Returns the stored camera position only when it is not the unset 0,0 and its radius is
        /// above zero. Otherwise it returns null, and callers use DefaultPosition.
        /// </summary>
        public MapPosition GetLastPosition()
        {
            if (SettingsHelper.TryGetSettingsValue(out MapPosition lastCameraPosition)
                && (lastCameraPosition.Latitude != 0 || lastCameraPosition.Longitude != 0)
                && lastCameraPosition.Radius > 0) return lastCameraPosition;

            return null;
        }

        /// <summary>
        /// Without a stored camera it uses DefaultPosition and the middle entry of LayersValues as
        /// zoom; for example, a five-entry array gives index 5 / 2 = 2.
        /// </summary>
        public CameraPosition GetInitialPosition()
        {
            MapPosition lastCameraPosition = GetLastPosition();
            if (lastCameraPosition != null)
            {
                return new CameraPosition(
                    lastCameraPosition.ToPosition(),
                    lastCameraPosition.Zoom,
                    lastCameraPosition.Bearing,
                    lastCameraPosition.Tilt);
            }

            return new CameraPosition(
                DefaultPosition,
                MapClusteringService.LayersValues[MapClusteringService.LayersValues.Length / 2]);
        }

        /// <summary>
        /// Returns cluster pins followed by hub pins for the visible zone, with duplicates removed
        /// by Distinct.
        /// </summary>
        public async Task<Pin[]> GetZoneAsync(CameraPosition cameraPosition, double radius, CancellationToken cancellationToken)
        {
            var mapPosition = new MapPosition
            {
                Longitude = cameraPosition.Target.Longitude,
                Latitude = cameraPosition.Target.Latitude,
                Zoom = cameraPosition.Zoom,
                Tilt = cameraPosition.Tilt,
                Bearing = cameraPosition.Bearing,
                Radius = radius
            };

            // If IsEquivalent matches the cached camera, the same array instance is returned and
            // no request is sent.
            if (_lastPosition != null
                && mapPosition.IsEquivalent(_lastPosition)) return _lastResult;

            // Saved before the request, even if the request later fails, so GetLastPosition and
            // GetHubsAsync follow the latest camera.
            SettingsHelper.SetSettingsValue(mapPosition);

            var filter = Filter;
            // The zoom is turned into a clustering level that is sent with the query.
            int level = MapClusteringService.GetLevel(cameraPosition.Zoom);

            var filteringDto = new MapZoneInputDto
            {
                Latitude = cameraPosition.Target.Latitude,
                Longitude = cameraPosition.Target.Longitude,
                Radius = radius,
                Level = level,
                ChargingSpeeds = filter.DisplaySpeedFilter
                    .Active()
                    .Keys()
                    .Select(k => k.ToChargingSpeed())
                    .ToArray(),
                PaymentTypes = filter.PaymentTypeFilter.Active().Keys().ToArray(),
                Plugs = filter.PlugTypesFilter.Active().Keys().ToArray()
            };

            // "Available only" also lets Unknown through, so hubs whose availability is unknown
            // stay on the map.
            if (filter.IsAvailableOnlyActive)
            {
                filteringDto.Availabilities = new[]
                {
                    Move.EvApp.Shared.DTOs.Enums.AvailabilityType.Available,
                    Move.EvApp.Shared.DTOs.Enums.AvailabilityType.Unknown
                };
            }

            MapZoneDto mapZone;
            bool saveResult;
            try
            {
                mapZone = await _onlineService.GetZoneAsync(filteringDto, cancellationToken);

                // A success resets the alert throttle, so the next failure shows its alert at
                // once.
                _nextError = default;

                IsOffline = false;

                // The offline copy is written without being awaited, and its outcome does not
                // change the returned pins.
                _offlineService
                    .SaveZoneAsync(filteringDto, mapZone)
                    .SafeFireAndForget();

                saveResult = true;
            }
            catch (TaskCanceledException)
            {
                // A cancellation is passed on as it is, with no offline fallback, alert or crash
                // report.
                throw;
            }
            catch (Exception ex)
            {
                // Offline results are never cached, so the next call for the same camera tries the
                // online service again.
                saveResult = false;

                _lastPosition = null;
                _lastResult = null;

                // Marks the view offline and may show a throttled alert before the fallback.
                await DisplayLoadErrorAsync();

                Crashes.TrackError(ex);

                try
                {
                    mapZone = await _offlineService.GetZoneAsync(filteringDto, cancellationToken);
                }
                catch (Exception)
                {
                    //offline exception ignored
                    mapZone = null;
                }

                // If the offline store has nothing or throws, the original online exception is
                // rethrown.
                if (mapZone == null) throw;
            }

            Pin[] ret =
                mapZone.Clusters
                    .Select(c => c.ToPin())
                    .Concat(mapZone.Hubs
                        .Select(h => h.ToPin()))
                    .Distinct()
                    .ToArray();

            // Only online results fill the cache.
            if (saveResult)
            {
                _lastPosition = mapPosition;
                _lastResult = ret;
            }
            return ret;
        }

        /// <summary>
        /// Lists hubs around the last stored camera, or around DefaultPosition with radius 210 when
        /// none is stored. There is no cache here, so each call queries again.
        /// </summary>
        public async Task<HubWithDistance<Shared.DTOs.Hubs.HubListLightDto>[]> GetHubsAsync(CancellationToken cancellationToken)
        {
            var filter = Filter;

            var pos = GetLastPosition();
            if (pos == null)
            {
                pos = new MapPosition
                {
                    Longitude = DefaultPosition.Longitude,
                    Latitude = DefaultPosition.Latitude,
                    Radius = 210
                };
            }
            var filteringDto = new Shared.DTOs.Stations.StationFilteringDto
            {
                Latitude = pos.Latitude,
                Longitude = pos.Longitude,
                Radius = pos.Radius,
                ChargingSpeeds = filter.DisplaySpeedFilter
                    .Active()
                    .Keys()
                    .Select(k => k.ToChargingSpeed())
                    .ToArray(),
                PaymentTypes = filter.PaymentTypeFilter.Active().Keys().ToArray(),
                Plugs = filter.PlugTypesFilter.Active().Keys().ToArray()
            };
            if (filter.IsAvailableOnlyActive)
            {
                filteringDto.Availabilities = new[]
                {
                    Move.EvApp.Shared.DTOs.Enums.AvailabilityType.Available,
                    Move.EvApp.Shared.DTOs.Enums.AvailabilityType.Unknown
                };
            }

            IReadOnlyCollection<Shared.DTOs.Hubs.HubListLightDto> hubs;

            try
            {
                hubs = await _onlineService.GetHubsAsync(filteringDto, cancellationToken);

                _nextError = default;

                IsOffline = false;
            }
            catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
            {
                await DisplayLoadErrorAsync();

                Crashes.TrackError(ex);

                try
                {
                    hubs = await _offlineService.GetHubsAsync(filteringDto, cancellationToken);
                }
                catch (Exception)
                {
                    //offline exception ignored
                    hubs = null;
                }

                // If the offline store also fails or returns null, the online exception is
                // rethrown.
                if (hubs == null) throw;
            }

            var cameraPosition = Position;
            var geoLocation = _deviceService.GetLastLocation();

            // Hubs without a position are dropped. Sorting uses device distance, then camera
            // distance, and a hub with neither counts as distance 0.
            return hubs
                .Where(h => h.Position != null)
                .Select(h => h.ToModel(cameraPosition, geoLocation))
                .OrderBy(e => e.GeoDistance ?? e.CameraDistance ?? 0)
                .ToArray();
        }

        /// <summary>
        /// Earliest time the next load alert may appear; the default value means the next failure
        /// alerts at once.
        /// </summary>
        private DateTime _nextError;

        /// <summary>
        /// Every call sets IsOffline, but the alert shows at most once a minute: a failure at time
        /// t shows it and suppresses further alerts until t plus one minute.
        /// </summary>
        private Task DisplayLoadErrorAsync()
        {
            IsOffline = true;

            if (_nextError != default(DateTime)
                && DateTime.Now < _nextError) return Task.CompletedTask;

            _nextError = DateTime.Now.AddMinutes(1);

            return Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Errors.RestAPI_Error_Title, Errors.RestAPI_Search_Common, Views.Common_OK);
        }

        private Pin _selectedPin;
        private IHubLightDto _selectedHubLight;
        private HubWithDistance<Shared.DTOs.Hubs.HubDto> _selectedHub;
        private Position? _position;
        private bool _isOffline;

        /// <summary>
        /// Fills SelectedHub twice, first with the offline detail and then with the online detail.
        /// Any exception, including cancellation, is only sent to crash tracking, and SelectedHub
        /// keeps whatever it held last.
        /// </summary>
        public async Task LoadDetailsAsync()
        {
            try
            {
                // Cancels the token given to the previous call's online detail request.
                _src?.Cancel();
                // Made before the first await, so a newer selection can cancel this one at once.
                var src = _src = new CancellationTokenSource();

                // Runs on the main thread, and before the selection check, so the location is
                // fetched even when nothing is selected.
                var geoLocation = await Device.InvokeOnMainThreadAsync(() => 
                    _deviceService.GetCurrentLocationAsync(false));

                // With no selected hub, or one without a position, the details are cleared and no
                // request is made.
                if (SelectedHubLight?.Position == null)
                {
                    SelectedHub = null;
                    return;
                }

                // Both distances are computed once here and reused for the offline and the online
                // version.
                HubWithDistance<IHubLightDto> hubLight = SelectedHubLight.ToModel(Position, geoLocation);

                // Anonymous users get the price link on hubs where IsMove is true and the price
                // stack on the others; signed-in users get neither.
                bool isMove = hubLight.Dto.IsMove();

                var mainViewModel = DI.Get<MainViewModel>();

                bool isAnonymous = mainViewModel.Contact == null;

                SelectedHub = new HubWithDistance<Shared.DTOs.Hubs.HubDto>
                {
                    Dto = await _offlineService.GetDetailAsync(SelectedHubLight),
                    CameraDistance = hubLight.CameraDistance,
                    GeoDistance = hubLight.GeoDistance,
                    DisplayPriceLink = isMove && isAnonymous,
                    DisplayPricesStack = !isMove && isAnonymous
                };

                Shared.DTOs.Hubs.HubDto hubDetail = await _onlineService.GetDetailAsync(SelectedHubLight, src.Token);

                // Cleared only on success, and only while no newer selection has replaced it. After
                // a failure the old source stays and is cancelled on the next call.
                if (_src == src) _src = null;

                // Contact is read again after the awaits, so a sign-in during the load changes the
                // flags.
                isMove = hubLight.Dto.IsMove();
                isAnonymous = mainViewModel.Contact == null;

                SelectedHub = new HubWithDistance<Shared.DTOs.Hubs.HubDto>
                {
                    Dto = hubDetail,
                    CameraDistance = hubLight.CameraDistance,
                    GeoDistance = hubLight.GeoDistance,
                    DisplayPriceLink = isMove && isAnonymous,
                    DisplayPricesStack = !isMove && isAnonymous
                };
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
