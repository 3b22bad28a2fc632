using System.Threading.Tasks;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens an address in the platform's web view where it has one, else in the browser.
    /// </summary>
    public class OpenSafariWebViewOrExternalBrowser : OpenUri
    {
        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            var webView = DependencyService.Get<IOpenSafariWebView>();
            if (webView == null) return base.ExecuteActionAsync(parameter);
            webView.OpenSafariWebView(parameter.ToString());
            return Task.FromResult(true);
        }
    }
}
