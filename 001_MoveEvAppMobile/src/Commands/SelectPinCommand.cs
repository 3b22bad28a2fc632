using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Interfaces;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Commands
{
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
}
