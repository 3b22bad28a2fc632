using System.Threading.Tasks;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// A link tapped in a web view opens in the browser instead.
    /// </summary>
    public class OpenWebViewUriExternal : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) =>
            parameter is WebNavigatingEventArgs args && args.NavigationEvent == WebNavigationEvent.NewPage && args.Url.StartsWith("http");

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            var args = (WebNavigatingEventArgs)parameter;
            args.Cancel = true;
            OpenUri.Open(args.Url);
            return Task.FromResult(true);
        }
    }
}
