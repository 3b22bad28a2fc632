using System;
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Extensions;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.DTOs.Hubs;
using Move.EvApp.Shared.DTOs.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Loads the pins of the part of the map that the camera shows; a newer load cancels the one
    /// still running.
    /// </summary>
    public class LoadPinsCommand : AbstractCommand<Pin[]>
    {
        private readonly MapViewModel _viewModel = DI.Get<MapViewModel>();
        private CancellationTokenSource _src;

        protected override bool CanExecuteAction(object parameter) => parameter is Map;

        /// <summary>
        /// A camera that comes to rest while the pins of the last one still load replaces that load.
        /// </summary>
        public override bool CanExecute(object parameter) => CanExecuteAction(parameter);

        public override async void Execute(object parameter)
        {
            _src?.Cancel();
            _src = new CancellationTokenSource();
            await ExecuteAsync(parameter);
        }

        protected override async Task<Pin[]> ExecuteActionAsync(object parameter)
        {
            var map = (Map)parameter;
            var camera = map.CameraPosition;
            _viewModel.Position = camera.Target;
            _viewModel.IsBusy = true;
            try
            {
                return await _viewModel.GetZoneAsync(camera, map.VisibleRegion.Radius.Kilometers, _src.Token);
            }
            catch (TaskCanceledException)
            {
                return null;
            }
            finally
            {
                _viewModel.IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Finds the device's position, for the map to show it.
    /// </summary>
    public class LocateCommand : AbstractCommand<Position?>
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Task<Position?> ExecuteActionAsync(object parameter) =>
            DI.Get<IDeviceService>().GetCurrentLocationAsync(true);
    }

    /// <summary>
    /// A tapped pin: a hub is selected and its details load, a cluster is zoomed into; a tap beside
    /// the pins clears the selection. The result is the position to move the camera to.
    /// </summary>
    public class SelectPinCommand : AbstractCommand<Position?>
    {
        private readonly MapViewModel _viewModel = DI.Get<MapViewModel>();

        protected override bool CanExecuteAction(object parameter) => parameter is PinClickedEventArgs || parameter is MapClickedEventArgs;

        protected override async Task<Position?> ExecuteActionAsync(object parameter)
        {
            if (!(parameter is PinClickedEventArgs args))
            {
                _viewModel.SelectedPin = null;
                _viewModel.SelectedHubLight = null;
                _viewModel.SelectedHub = null;
                return null;
            }

            args.Handled = true;
            var hub = args.Pin.Tag as IHubLightDto;
            _viewModel.SelectedPin = hub == null ? null : args.Pin;
            _viewModel.SelectedHubLight = hub;
            if (hub != null) await _viewModel.LoadDetailsAsync();
            else _viewModel.SelectedHub = null;

            return args.Pin.Position;
        }
    }

    /// <summary>
    /// Moves the map to a position; the map page follows Executed.
    /// </summary>
    public class SetMapPositionCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is Position;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            DI.Get<MapViewModel>().Position = (Position)parameter;
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// Keeps the filter that the driver chose; the map then loads its pins again.
    /// </summary>
    public class SaveFilterCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is HubFilter;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            DI.Get<MapViewModel>().Filter = (HubFilter)parameter;
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// Loads the hubs around the map's last position, nearest first.
    /// </summary>
    public class LoadHubsCommand : AbstractCommand<HubWithDistance<HubListLightDto>[]>
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Task<HubWithDistance<HubListLightDto>[]> ExecuteActionAsync(object parameter) =>
            DI.Get<MapViewModel>().GetHubsAsync(CancellationToken.None);
    }

    /// <summary>
    /// Loads the signed-in driver's favourite hubs, nearest first.
    /// </summary>
    public class LoadFavoriteHubsCommand : AbstractCommand<HubWithDistance<HubListLightDto>[]>
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<HubWithDistance<HubListLightDto>[]> ExecuteActionAsync(object parameter)
        {
            var favorites = await DI.Get<IDriverServiceClient>().GetFavorites();
            var viewModel = DI.Get<FavoriteViewModel>();
            viewModel.Position = DI.Get<MapViewModel>().Position ?? default;
            return await viewModel.GetFavoriteHubsAsync(favorites, CancellationToken.None);
        }
    }

    /// <summary>
    /// Opens the list of the driver's favourite hubs.
    /// </summary>
    public class OpenFavoriteHubsPageCommand : OpenPageCommand<FavoriteHubsPage>
    {
    }

    /// <summary>
    /// Opens the start-up popup of the current promotion, once its promotion is loaded.
    /// </summary>
    public class StartPopUpCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var viewModel = DI.Get<StartPopupViewModel>();
            await viewModel.LoadAsync();
            return new OpenStartPopupCommand(viewModel).TryExecute(null);
        }
    }
}
