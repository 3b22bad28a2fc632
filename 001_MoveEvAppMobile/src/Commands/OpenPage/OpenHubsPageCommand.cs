/*
 * Opens HubsPage through OpenPageCommand, which creates it with its parameterless constructor.
 */
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile.Commands.OpenPage
{
    public class OpenHubsPageCommand : OpenPageCommand<HubsPage>
    {
    }
}
