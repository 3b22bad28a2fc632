/*
 * Shared base of the platform device services. Subclasses supply the OS and the app data folder.
 * This class uses that folder for the cache databases, forwards connectivity from
 * Xamarin.Essentials, and remembers the last position that a location request returned.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.Localization;
using Move.EvApp.Shared.Services.Interfaces;
using Plugin.Geolocator;
using Xamarin.Essentials;
using Xamarin.Forms;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace Move.EvApp.Mobile.Services
{
    using Views = Move.EvApp.Shared.Localization.Views;

    /// <summary>
    /// What every platform's device service shares: connectivity, the cache databases under the
    /// app's data folder and the device's position.
    /// </summary>
    public abstract class DeviceBaseService : IDeviceService
    {
        private readonly ConcurrentDictionary<int, ICacheDatabase> _databases = new ConcurrentDictionary<int, ICacheDatabase>();
        private Position? _lastLocation;

        /// <summary>
        /// Handlers are attached to the static Connectivity event, not to this instance.
        /// </summary>
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add => Connectivity.ConnectivityChanged += value;
            remove => Connectivity.ConnectivityChanged -= value;
        }

        public NetworkAccess NetworkAccess => Connectivity.NetworkAccess;

        public abstract DeviceOs GetOs();

        public abstract string GetLocalApplicationData();

        /// <summary>
        /// One database per level, kept for the service's lifetime, all under the cache folder of
        /// the app data; asking for the same level twice gives the same instance.
        /// </summary>
        public ICacheDatabase GetCacheDatabase(int level) =>
            _databases.GetOrAdd(level, l => CacheDatabase.Create(Path.Combine(GetLocalApplicationData(), "cache"), l));

        /// <summary>
        /// Null until a GetCurrentLocationAsync call succeeds; failed or refused requests leave the
        /// previous value in place.
        /// </summary>
        public Position? GetLastLocation() => _lastLocation;

        /// <summary>
        /// Asks for the location permission, then for the device's position; null when either is
        /// refused or no position is known.
        /// </summary>
        public async Task<Position?> GetCurrentLocationAsync(bool displayErrors)
        {
            try
            {
                // A refused permission returns null without an alert, even when displayErrors is
                // true.
                if (!await Helpers.PermissionHelper.AskForLocationAvailability())
                {
                    return null;
                }

                // Ten seconds is the timeout passed to the geolocator. On success the position is
                // converted and remembered for GetLastLocation.
                var position = await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(10));
                _lastLocation = position.ToPosition();
                return _lastLocation;
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                if (displayErrors)
                {
                    await Application.Current.MainPage.DisplayAlert(Errors.Temporary_Error_Title, Errors.Temporary_Error_Message, Views.Common_OK);
                }

                return null;
            }
        }
    }
}
