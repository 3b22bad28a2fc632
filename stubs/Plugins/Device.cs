// Stand-ins for the device plug-ins that the app calls (none is served here): Plugin.StoreReview,
// Plugin.Geolocator, Plugin.CurrentActivity and NativeMedia. The position comes from the setting
// MOVE_EVAPP_POSITION ("latitude,longitude"); the camera's photo from the file that
// MOVE_EVAPP_CAMERA_PHOTO names; without them there is no position and the capture is cancelled.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public class CrossStoreReview
    {
        public static CrossStoreReview Current { get; } = new CrossStoreReview();

        public Task RequestReview(bool testMode)
        {
            Console.Error.WriteLine("[device] store review asked");
            return Task.CompletedTask;
        }
    }
}

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public class CrossGeolocator
    {
        public static CrossGeolocator Current { get; } = new CrossGeolocator();

        /// <summary>
        /// The timeout is ignored and the answer comes at once. With no position set, the call
        /// itself throws instead of returning a faulted task.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null) =>
            GetPosition() is Position position ? Task.FromResult(position) : throw new InvalidOperationException("No position is known.");

        private static Position GetPosition()
        {
            var parts = Environment.GetEnvironmentVariable("MOVE_EVAPP_POSITION")?.Split(',');
            return parts?.Length == 2
                ? new Position(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture))
                : null;
        }
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public object Activity { get; set; }
    }
}

namespace NativeMedia
{
    public interface IMediaFile
    {
        Task<Stream> OpenReadAsync();
    }

    public static class MediaGallery
    {
        public static Task<IMediaFile> CapturePhotoAsync(CancellationToken token)
        {
            var path = Environment.GetEnvironmentVariable("MOVE_EVAPP_CAMERA_PHOTO");
            return Task.FromResult<IMediaFile>(string.IsNullOrEmpty(path) ? null : new MediaFile(path));
        }

        private class MediaFile : IMediaFile
        {
            private readonly string _path;

            public MediaFile(string path) => _path = path;

            public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(_path));
        }
    }

    public static class Platform
    {
        /// <summary>
        /// Always false, so no activity result ever reaches the media plug-in here.
        /// </summary>
        public static bool CheckCanProcessResult(int requestCode, object resultCode, object intent) => false;

        public static void OnActivityResult(int requestCode, object resultCode, object intent)
        {
        }
    }
}
