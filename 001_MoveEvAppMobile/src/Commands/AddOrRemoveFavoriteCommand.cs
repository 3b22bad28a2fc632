/*
 * Toggles the hub passed as the parameter in the driver's favourites through one service call; the
 * service decides whether the hub is added or removed.
 */
using System.Threading.Tasks;
using Move.EvApp.Generated.Portal.V2;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.Services.Interfaces;
using Move.EvApp.Shared.DTOs.Interfaces;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Adds the hub to the driver's favourites, or removes it from them.
    /// </summary>
    public class AddOrRemoveFavoriteCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => parameter is IHubLightDto;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var hub = (IHubLightDto)parameter;
            // A hub without a position sends null coordinates. True is returned once the call
            // completes, and a failing call throws instead.
            await DI.Get<IDriverServiceClient>().AddOrRemoveFavorite(new FavoriteRequestDTO
            {
                ChargingStationLocationId = hub.ChargingStationLocationId,
                Latitude = hub.Position?.Latitude,
                Longitude = hub.Position?.Longitude
            });
            return true;
        }
    }
}
