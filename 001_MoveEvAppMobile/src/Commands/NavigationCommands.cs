using System;
using System.Linq;
using System.Threading.Tasks;
using Move.EvApp.Mobile.Helpers;
using Move.EvApp.Mobile.Services;
using Move.EvApp.Mobile.ViewModels;
using Move.EvApp.Mobile.Views;
using Move.EvApp.Shared.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Move.EvApp.Mobile.Commands
{
    /// <summary>
    /// Opens an address in the device's browser, or in the app that handles it.
    /// </summary>
    public class OpenUri : AbstractCommand
    {
        public static void Open(string uri) => Launcher.OpenAsync(new Uri(uri));

        protected override bool CanExecuteAction(object parameter) => Uri.IsWellFormedUriString(parameter?.ToString(), UriKind.Absolute);

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            Open(parameter.ToString());
            return Task.FromResult(true);
        }
    }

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

    /// <summary>
    /// Shows the tab that the page identifier names; the tabs carry its title.
    /// </summary>
    public class ChangeNavigationTab : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) =>
            parameter is PageIdentifier && DI.CurrentApplication?.MainPage is MainPage;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var mainPage = (MainPage)DI.CurrentApplication.MainPage;
            var navigation = mainPage.CurrentPage.Navigation;
            if (navigation.ModalStack.Any()) await navigation.PopModalAsync();
            await navigation.PopToRootAsync();
            var title = ((PageIdentifier)parameter).GetLocalizedDescription();
            mainPage.CurrentPage = mainPage.Children.First(tab => tab.Title == title);
            return true;
        }
    }

    /// <summary>
    /// Closes the page on top: a modal page, else the last page pushed.
    /// </summary>
    public class CloseDetailsPage : AbstractCommand
    {
        protected override bool CanExecuteAction(object parameter) => DI.Navigation != null;

        protected override async Task<bool> ExecuteActionAsync(object parameter)
        {
            var navigation = DI.Navigation;
            if (navigation.ModalStack.Any()) await navigation.PopModalAsync();
            else await navigation.PopAsync();
            return true;
        }
    }

    /// <summary>
    /// Closes the start-up popup; when the driver asks, this promotion is not shown again.
    /// </summary>
    public class CloseStartPopupPage : CloseDetailsPage
    {
        private readonly StartPopupViewModel _viewModel;

        public CloseStartPopupPage(StartPopupViewModel viewModel) => _viewModel = viewModel;

        protected override Task<bool> ExecuteActionAsync(object parameter)
        {
            if (parameter is true) _viewModel.DoNotRepeatCurrentPromotion();
            return base.ExecuteActionAsync(parameter);
        }
    }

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
            return Task.FromResult(urlService.IsConnectedToIntegration);
        }
    }
}
