using Move.EvApp.Mobile.Commands.OpenPage;
using Move.EvApp.Mobile.Views;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens the scanner of the self-service stations.
    /// </summary>
    public class OpenSelfServiceScanPageCommand : OpenPageCommand<SelfServiceScanPage>
    {
    }
}
