/*
 * Drives a Google map tab: it puts pins from LoadPinsCommand on the map, shows a single pin for
 * the device location, and moves the camera when view-model commands report a position. The
 * constructor wires the command events and sets up the map once. Each pin load is matched against
 * _pins by GetIdentifier, so pins already on the map are updated in place and not replaced.
 * DetailMargin follows the page orientation through OnSizeAllocated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Commands;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.Extensions;
using Move.EvApp.Shared.Localization;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Move.EvApp.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : TabPage
    {
        /// <summary>
        /// Zoom level SetMapPosition uses for every focused camera move.
        /// </summary>
        private const int FOCUS_ZOOM_LEVEL = 15;

        /// <summary>
        /// Added to the map once in the constructor and then only moved, shown or hidden; it stays
        /// hidden until a location is reported.
        /// </summary>
        private readonly Pin _geoLocationPin = new Pin
        {
            Type = PinType.SearchResult,
            Position = MapExtensions.GetDefaultPosition(DI.AppId),
            Label = global::Move.EvApp.Shared.Localization.Views.Current_Location,
            Address = global::Move.EvApp.Shared.Localization.Views.Current_Location,
            Icon = BitmapDescriptorFactory.FromBundle(BundleCreator.Current.GetAssetName("My_Position")),
            ZIndex = 2,
            IsVisible = false
        };

        /// <summary>
        /// Pins currently on the map, keyed by GetIdentifier; replaced after each load so it
        /// matches the last result set.
        /// </summary>
        private Dictionary<string, Pin> _pins = new Dictionary<string, Pin>();
        private Thickness detailMargin = new Thickness(5);

        public Thickness DetailMargin
        {
            get { return detailMargin; }
            set
            {
                // Raises a change only when the value differs, so repeated size passes don't
                // trigger needless binding updates.
                if (detailMargin == value)
                    return;
                detailMargin = value;
                OnPropertyChanged();
            }
        }

        public MapViewModel ViewModel { get; }
        public MainViewModel MainViewModel { get; }

        public MapPage()
        {
            ViewModel = DI.Get<MapViewModel>();
            MainViewModel = DI.Get<MainViewModel>();
            // Must run before the map setup below, which uses MyMap.
            InitializeComponent();

            this.LoadNotch();

            LoadPinsCommand.Executed += LoadPinsCommand_OnExecuted;
            // Saving a filter reloads the pins so the filtered set shows without further input.
            ViewModel.SaveFilterCommand.Executed += (sender, args) => LoadPinsCommand.TryExecute(MyMap);
            ViewModel.SetMapPositionCommand.Executed += SetMapPositionCommand_OnExecuted;

            MyMap.MyLocationEnabled = false;
            MyMap.UiSettings.ZoomGesturesEnabled = true;
            MyMap.UiSettings.ZoomControlsEnabled = false;
            MyMap.UiSettings.MyLocationButtonEnabled = false;
            MyMap.InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(ViewModel.GetInitialPosition());
            MyMap.Pins.Add(_geoLocationPin);

            // The continuation runs off the UI thread, so the popup is posted back to the main
            // thread about two seconds after construction.
            Task.Delay(2000).ContinueWith(t => Device.BeginInvokeOnMainThread(() => StartPopUpCommand.TryExecute(null)));

            ToolbarItems.Add(new ToolbarItem(global::Move.EvApp.Shared.Localization.Views.Common_Settings, "question_mark.png", () => new OpenMapLegendsCommand().TryExecute(null)));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (DI.GetCurrentTab() is MapPage)
                OnTabVisible();
        }

        public override void OnTabVisible()
        {
            // Only the first call sets the flag; later calls return early.
            if (IsTabVisible)
                return;

            IsTabVisible = true;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Landscape, e.g. 800x400, gives Thickness(40, 5); portrait or square sizes get 5 on
            // every side.
            if (width > height)
            {
                this.DetailMargin = new Thickness(40, 5);
            }
            else
                this.DetailMargin = new Thickness(5);
        }

        private async void SetMapPositionCommand_OnExecuted(object sender, ResultEventArgs<bool> e)
        {
            if (!e.Value || !ViewModel.Position.HasValue)
                return;

            await SetMapPosition(ViewModel.Position.Value);
        }

        private async void LocateCommand_OnExecuted(object sender, ResultEventArgs<Position?> e)
        {
            if (e.Value.HasValue)
            {
                var position = e.Value.Value;
                _geoLocationPin.Position = position;
                _geoLocationPin.IsVisible = true;
                await SetMapPosition(position);
            }
            else
            {
                // A null position hides the pin so it doesn't stay at an old spot.
                _geoLocationPin.IsVisible = false;
            }
        }

        private async void SelectPinCommand_OnExecuted(object sender, ResultEventArgs<Position?> e)
        {
            if (!e.Value.HasValue)
                return;

            // With no selected pin the camera zooms to FOCUS_ZOOM_LEVEL; otherwise the overload
            // without a zoom level is used.
            if (ViewModel.SelectedPin == null)
                await SetMapPosition(e.Value.Value);
            else
                await MyMap.AnimateCameraAsync(e.Value.Value);
        }

        private void LoadPinsCommand_OnExecuted(object sender, ResultEventArgs<Pin[]> e)
        {
            var pins = e.Value;

            if (pins == null)
                return;

            // ToDictionary throws on duplicate identifiers, so each pin in one load needs a unique
            // identifier.
            var newPinsDict = pins.ToDictionary(p => p.GetIdentifier(), p => p);

            var pinsToAdd = new List<Pin>(pins.Length);
            // Starts with every current pin; each match is taken out, leaving only pins missing
            // from the new load.
            var pinsToDelete = new List<Pin>(_pins.Values);

            // The snapshot lets the loop write into newPinsDict without enumerating the dictionary
            // it changes.
            foreach (var kvp in newPinsDict.ToArray())
            {
                if (_pins.TryGetValue(kvp.Key, out var existingPin))
                {
                    // The instance already on the map is kept and updated. Example: old {A,B}, new
                    // {B,C} updates B, removes A and adds C.
                    existingPin.Update(kvp.Value);
                    newPinsDict[kvp.Key] = existingPin;
                    pinsToDelete.Remove(existingPin);
                }
                else
                    pinsToAdd.Add(kvp.Value);
            }

            MyMap.Pins.RemoveRange(pinsToDelete);
            MyMap.Pins.AddRange(pinsToAdd);

            _pins = newPinsDict;
        }

        private async Task SetMapPosition(Position position)
        {
            // On iOS the move is posted to the main thread and not awaited, so the returned task
            // can finish before the camera moves.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Device.BeginInvokeOnMainThread(async () => await MyMap.AnimateCameraAsync(position, FOCUS_ZOOM_LEVEL));
            }
            else
                await MyMap.AnimateCameraAsync(position, FOCUS_ZOOM_LEVEL);
        }
    }
}
