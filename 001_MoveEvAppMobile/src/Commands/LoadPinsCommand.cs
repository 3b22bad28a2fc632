using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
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
}
