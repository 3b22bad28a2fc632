using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens the list of the driver's favourite hubs.
    /// </summary>
    public class OpenFavoriteHubsPageCommand : OpenPageCommand<FavoriteHubsPage>
    {
    }
}
