/*
 * Fetches the driver's favourites from the service and has FavoriteViewModel turn them into hubs
 * with distances, using the map's position.
 */
using System.Threading;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Models;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Shared.DTOs.Hubs;

namespace Move.EvApp.Mobile.Commands
{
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
            // The map's position is copied onto the favourites view model before the call. When
            // the map has none, the default Position is used, and the load cannot be cancelled.
            viewModel.Position = DI.Get<MapViewModel>().Position ?? default;
            return await viewModel.GetFavoriteHubsAsync(favorites, CancellationToken.None);
        }
    }
}
