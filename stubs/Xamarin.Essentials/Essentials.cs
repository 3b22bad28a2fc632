// Stand-in for Xamarin.Essentials: the served 1.8.1 throws for every device call on net10.0. These
// are the device parts that the app calls; the distance is computed for real, permissions are
// granted and what would open another app is written to the standard error stream.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString => VersionTracking.CurrentVersion;

        public static void ShowSettingsUI() => Console.Error.WriteLine("[device] settings opened");
    }

    public static class VersionTracking
    {
        public static string CurrentVersion { get; set; } = "1.0";

        public static string CurrentBuild { get; set; } = "1";
    }

    public enum DevicePlatform { Unknown, Android, iOS }

    public static class DeviceInfo
    {
        /// <summary>
        /// This stub always reports Android, version 10.0, whatever machine runs it;
        /// Xamarin.Essentials reads both from the device.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static Version Version { get; } = new Version(10, 0);
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        private static NetworkAccess _networkAccess = NetworkAccess.Internet;

        public static NetworkAccess NetworkAccess
        {
            get => _networkAccess;
            // This stub lets the value be set, and a change raises ConnectivityChanged; in
            // Xamarin.Essentials, the value is read-only and the event follows the device's real
            // network state.
            set
            {
                if (_networkAccess == value) return;
                _networkAccess = value;
                ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value));
            }
        }

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    public static class Permissions
    {
        public abstract class BasePermission
        {
        }

        public class Camera : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        /// <summary>
        /// Both calls always answer Granted in this stub, without asking; Xamarin.Essentials reads
        /// the platform's permission state and, on request, may prompt the user.
        /// </summary>
        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);

        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
    }

    public static class Browser
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.Error.WriteLine($"[device] browser opened: {uri}");
            return Task.CompletedTask;
        }
    }

    public class ReadOnlyFile
    {
        public ReadOnlyFile(string fullPath, string contentType)
        {
            FullPath = fullPath;
            ContentType = contentType;
        }

        public string FullPath { get; }

        public string ContentType { get; }
    }

    public class OpenFileRequest
    {
        public ReadOnlyFile File { get; set; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(OpenFileRequest request)
        {
            Console.Error.WriteLine($"[device] file opened: {request.File.FullPath}");
            return Task.CompletedTask;
        }

        public static Task OpenAsync(Uri uri)
        {
            Console.Error.WriteLine($"[device] link opened: {uri}");
            return Task.CompletedTask;
        }
    }

    public static class Platform
    {
        /// <summary>
        /// This stub's body is empty; Xamarin.Essentials uses this call to track the Android
        /// activity that its device calls need.
        /// </summary>
        public static void Init(object activity, object bundle)
        {
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, object grantResults)
        {
        }
    }

    public enum DistanceUnits { Kilometers, Miles }

    public static class Location
    {
        /// <summary>
        /// Great-circle distance by the haversine formula on a sphere of radius 6371 km.
        /// </summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var dLat = Rad(latitudeEnd - latitudeStart);
            var dLon = Rad(longitudeEnd - longitudeStart);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(Rad(latitudeStart)) * Math.Cos(Rad(latitudeEnd)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            var km = 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return units == DistanceUnits.Kilometers ? km : km / 1.609344;
        }
    }
}
