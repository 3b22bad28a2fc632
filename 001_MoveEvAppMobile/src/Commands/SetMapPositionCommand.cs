using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Xamarin.Forms.GoogleMaps;

namespace Move.EvApp.Mobile.Commands
{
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
}
