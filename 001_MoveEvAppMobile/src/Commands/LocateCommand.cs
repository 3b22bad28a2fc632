using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Finds the device's position, for the map to show it.
    /// </summary>
    public class LocateCommand : AbstractCommand<Position?>
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Task<Position?> ExecuteActionAsync(object parameter) =>
            DI.Get<IDeviceService>().GetCurrentLocationAsync(true);
    }
}
