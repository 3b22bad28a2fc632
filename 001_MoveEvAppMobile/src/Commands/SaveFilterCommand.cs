using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;

namespace Move.EvApp.Mobile.Commands
{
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
}
