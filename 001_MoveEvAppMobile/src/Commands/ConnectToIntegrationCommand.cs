/*
 * Flips the integration flag on the shared URL service on each run; it can run whenever it is not
 * already running, and finishes at once without awaiting anything.
 */
using System.Threading.Tasks;
using Move.EvApp.Mobile.Services;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Switches the app between the portal and its integration stage.
    /// </summary>
    public class ConnectToIntegrationCommand : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => true;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            var urlService = AppSettings.UrlService;
            urlService.IsConnectedToIntegration = !urlService.IsConnectedToIntegration;
            // The result reads the flag back after the switch: true means the app now uses the
            // integration stage, false that it is back on the portal.
            return Task.FromResult(urlService.IsConnectedToIntegration);
        }
    }
}
