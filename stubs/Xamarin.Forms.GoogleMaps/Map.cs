// Stand-in for Xamarin.Forms.GoogleMaps (not served here): a map view that keeps its pins, selected
// pin and camera as state and raises the package's events when they change. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public enum PinType { Generic, Place, SavedPin, SearchResult }

    public enum MapType { Street, Satellite, Hybrid, Terrain, None }

    public class BitmapDescriptor
    {
        internal BitmapDescriptor(string bundleName) => BundleName = bundleName;

        public string BundleName { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBundle(string bundleName) => new BitmapDescriptor(bundleName);
    }

    public class Pin
    {
        public PinType Type { get; set; }
        public Position Position { get; set; }
        public BitmapDescriptor Icon { get; set; }
        public string Label { get; set; }
        public string Address { get; set; }
        public object Tag { get; set; }
        public int ZIndex { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class PinCollection : ObservableCollection<Pin>
    {
        public void AddRange(IEnumerable<Pin> pins)
        {
            foreach (var pin in pins) Add(pin);
        }

        public void RemoveRange(IEnumerable<Pin> pins)
        {
            foreach (var pin in pins) Remove(pin);
        }
    }

    public class CameraPosition
    {
        public CameraPosition(Position target, double zoom, double bearing = 0, double tilt = 0)
        {
            Target = target;
            Zoom = zoom;
            Bearing = bearing;
            Tilt = tilt;
        }

        public Position Target { get; }
        public double Zoom { get; }
        public double Bearing { get; }
        public double Tilt { get; }
    }

    /// <summary>
    /// A camera move: a whole camera position, or a target and zoom that keep bearing and tilt.
    /// </summary>
    public class CameraUpdate
    {
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) => Apply = apply;

        internal Func<CameraPosition, CameraPosition> Apply { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(_ => cameraPosition);

        public static CameraUpdate NewPositionZoom(Position position, double zoom) =>
            new CameraUpdate(c => new CameraPosition(position, zoom, c?.Bearing ?? 0, c?.Tilt ?? 0));
    }

    public struct Distance
    {
        private Distance(double meters) => Meters = meters;

        public double Meters { get; }
        public double Kilometers => Meters / 1000;

        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000);
    }

    /// <summary>
    /// The visible part of the map: its centre and the radius from the centre to its edge.
    /// </summary>
    public class MapSpan
    {
        public MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }
        public Distance Radius { get; }
    }

    public class UiSettings
    {
        public bool ZoomGesturesEnabled { get; set; }
        public bool ZoomControlsEnabled { get; set; }
        public bool MyLocationButtonEnabled { get; set; }
    }

    public class CameraIdledEventArgs : EventArgs
    {
        public CameraIdledEventArgs(CameraPosition position) => Position = position;

        public CameraPosition Position { get; }
    }

    public class PinClickedEventArgs : EventArgs
    {
        public PinClickedEventArgs(Pin pin) => Pin = pin;

        public Pin Pin { get; }
        public bool Handled { get; set; }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position point) => Point = point;

        public Position Point { get; }
    }

    public class SelectedPinChangedEventArgs : EventArgs
    {
        public SelectedPinChangedEventArgs(Pin selectedPin) => SelectedPin = selectedPin;

        public Pin SelectedPin { get; }
    }

    public class Map : View
    {
        private CameraPosition _cameraPosition;
        private CameraUpdate _initialCameraUpdate;
        private Pin _selectedPin;

        public PinCollection Pins { get; } = new PinCollection();
        public UiSettings UiSettings { get; } = new UiSettings();
        public MapType MapType { get; set; }
        public bool MyLocationEnabled { get; set; }

        public event EventHandler<CameraIdledEventArgs> CameraIdled;
        public event EventHandler<PinClickedEventArgs> PinClicked;
        public event EventHandler<MapClickedEventArgs> MapClicked;
        public event EventHandler<SelectedPinChangedEventArgs> SelectedPinChanged;

        public CameraPosition CameraPosition => _cameraPosition ?? new CameraPosition(new Position(0, 0), 1);

        /// <summary>
        /// At zoom z a 256 point wide map shows 360 / 2^z degrees, about 40 075 / 2^z km.
        /// </summary>
        public MapSpan VisibleRegion => new MapSpan(CameraPosition.Target, Distance.FromKilometers(40075.0 / Math.Pow(2, CameraPosition.Zoom) / 2));

        public CameraUpdate InitialCameraUpdate
        {
            get => _initialCameraUpdate;
            set
            {
                _initialCameraUpdate = value;
                _cameraPosition = value.Apply(_cameraPosition);
            }
        }

        public Pin SelectedPin
        {
            get => _selectedPin;
            set
            {
                if (_selectedPin == value) return;
                _selectedPin = value;
                SelectedPinChanged?.Invoke(this, new SelectedPinChangedEventArgs(value));
            }
        }

        public Task MoveCamera(CameraUpdate update) => Move(update);

        public Task AnimateCamera(CameraUpdate update) => Move(update);

        /// <summary>
        /// Shows the map: the camera settles where it is and CameraIdled is raised, as when the
        /// real map first comes to rest.
        /// </summary>
        public void Show() => CameraIdled?.Invoke(this, new CameraIdledEventArgs(CameraPosition));

        /// <summary>
        /// A tap on a pin selects it, unless a handler says it handled the click.
        /// </summary>
        public void ClickPin(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            if (!args.Handled) SelectedPin = pin;
        }

        /// <summary>
        /// A tap beside the pins clears the selection.
        /// </summary>
        public void ClickMap(Position point)
        {
            SelectedPin = null;
            MapClicked?.Invoke(this, new MapClickedEventArgs(point));
        }

        /// <summary>
        /// Applies the update at once and raises CameraIdled before returning, so the task is
        /// already complete; in the library the native map moves the camera and CameraIdled comes
        /// later, when the map comes to rest.
        /// </summary>
        private Task Move(CameraUpdate update)
        {
            _cameraPosition = update.Apply(_cameraPosition);
            Show();
            return Task.CompletedTask;
        }
    }
}

namespace Xamarin
{
    public static class FormsGoogleMaps
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Ignores both arguments and only sets the flag, unlike the library's Init, which sets up
        /// the native Google Maps view for the activity.
        /// </summary>
        public static void Init(object activity, object bundle) => IsInitialized = true;
    }
}
