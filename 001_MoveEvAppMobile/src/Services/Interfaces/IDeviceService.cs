/*
 * Device abstraction for network access, its change event, OS detection, cache databases by level,
 * a local data path, and location.
 */
using Move.EvApp.Shared.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// Includes UnitTest alongside the two mobile platforms, so code that branches on OS must
    /// handle a third case.
    /// </summary>
    public enum DeviceOs
    {
        Android,
        Ios,
        UnitTest,
    }

    public interface IDeviceService
    {
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        NetworkAccess NetworkAccess { get; }

        DeviceOs GetOs();

        ICacheDatabase GetCacheDatabase(int level);

        string GetLocalApplicationData();

        /// <summary>
        /// Returns synchronously with a nullable position, while the async variant below also takes
        /// a flag for whether errors are shown.
        /// </summary>
        Position? GetLastLocation();

        Task<Position?> GetCurrentLocationAsync(bool displayErrors);
    }
}
