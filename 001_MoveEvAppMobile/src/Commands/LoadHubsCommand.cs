/*
 * Delegates to MapViewModel.GetHubsAsync with CancellationToken.None, so a load runs to completion
 * once it has started.
 */
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Hubs;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Loads the hubs around the map's last position, nearest first.
    /// </summary>
    public class LoadHubsCommand : AbstractCommand<HubWithDistance<HubListLightDto>[]>
    {
        /// <summary>
        /// Always executable; the parameter is ignored.
        /// </summary>
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Task<HubWithDistance<HubListLightDto>[]> ExecuteActionAsync(object parameter) =>
            DI.Get<MapViewModel>().GetHubsAsync(CancellationToken.None);
    }
}
